/*
 * Publishes itself through a static field and forwards showbloodAndzhendong to SC_shakeCamera's
 * shakeCamera.
 */
using UnityEngine;

public class uishowblood : MonoBehaviour {

	public static uishowblood uiShowblood;

	void Start () {
		uiShowblood = this;
		}
	

	void Update () {
	
	}

	public void showbloodAndzhendong()
	{
		SC_shakeCamera.scShakeCamera.shakeCamera();
	}
}
