/*
 * Holds one public integer, jizhongId; its Start and Update do nothing.
 */
using UnityEngine;

public class jizhongpanding : MonoBehaviour
{
	//识别碰撞体的id
	public int jizhongId;

	void Start ()
	{

	}
	
	void Update ()
	{
	
	}
}
