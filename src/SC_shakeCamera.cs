/*
 * Shakes whichever level camera is showing, the secondary one if active and otherwise the main
 * one. The first shakeCamera call of a shake saves that camera and its resting position; later
 * calls during the shake only restart the timer, so a jittered position is never saved as the
 * rest. Update offsets x and y at random each frame and puts the camera back on the frame the time
 * runs out.
 */
using UnityEngine;

/// <summary>
/// 镜头震动: shakes the level's active camera for shakeTime seconds, then puts it back.
/// </summary>
public class SC_shakeCamera : MonoBehaviour
{
	public static SC_shakeCamera scShakeCamera;
	//震动时间
	public float shakeTime = 0.3f;
	//震动幅度
	public float fudu = 0.2f;
	float shengyuTime;
	Transform zhendongCamera;
	Vector3 yuanweizhi;

	void Start ()
	{
		scShakeCamera = this;
	}

	void Update ()
	{
		if (shengyuTime <= 0)
		{
			return;
		}
		shengyuTime -= Time.deltaTime;
		if (shengyuTime > 0)
		{
			zhendongCamera.position = yuanweizhi + new Vector3 (Random.Range (-fudu, fudu), Random.Range (-fudu, fudu), 0);
		}
		else
		{
			zhendongCamera.position = yuanweizhi;
		}
	}

	public void shakeCamera ()
	{
		if (shengyuTime <= 0)
		{
			Camera c = cameraManager.cameramanager.secondaryCamera.gameObject.activeSelf ? cameraManager.cameramanager.secondaryCamera : cameraManager.cameramanager.mianCamera;
			zhendongCamera = c.transform;
			yuanweizhi = zhendongCamera.position;
		}
		shengyuTime = shakeTime;
	}
}
