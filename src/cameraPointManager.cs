/*
 * Registers itself as the shared instance on start, sets the level count from the number of camera
 * start points, and logs an error when the length of passTermNumber differs.
 */
using UnityEngine;
public class cameraPointManager : MonoBehaviour
{ 
		public static cameraPointManager camerapointmanager;
		/// <summary>
		/// 每个关卡镜头初始化有点
		/// </summary>
		public Transform[] cameraPointTransform;

	void Start()
	{
	
			camerapointmanager = this;
			initializeCameraPointManager();
	}

	/// <summary>
	/// 初始化镜头管理器
	/// </summary>
	public void initializeCameraPointManager()
	{
			// Each camera point counts as one level.
			gameManager.gamemanager.gamelevelnumberMax = cameraPointTransform.Length;
			if (gameManager.gamemanager.passTermNumber.Length != gameManager.gamemanager.gamelevelnumberMax)
			{
					Debug.LogError("passTermNumber and cameraPointTransform value disaffinity");
			}
	}
	
	
}
