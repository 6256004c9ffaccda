/*
 * Holds one inspector integer, tiaozheng; Start and Update are empty.
 */
using UnityEngine;


public class cameraTiaozheng:MonoBehaviour
{

				public int tiaozheng;

				void Start ()
				{
							


				}

				void Update ()
				{


				}
}
