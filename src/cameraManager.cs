/*
 * Switches between a wide main camera and a zoomed secondary camera according to the shared game
 * state, using mouse clicks in the editor and touches on Android. With the scope closed, a click
 * or touch release aims the secondary camera at the point under it and sets sniperModeOpen. With
 * it open, touches are sorted by screen region into firing, zoom dragging, pausing, or a tap that
 * closes the scope. cameraMove eases the secondary camera's field of view every frame.
 */
using System;
using UnityEngine;

public class cameraManager : MonoBehaviour
{

		public static cameraManager cameramanager;
		public GameObject cameramanagerself;
		public int da;
		public int da1;
		public Camera mianCamera;
		public Camera secondaryCamera;
		public Camera heiping;
		public GameObject checkModeMap;
		public int gh;
		public Rect zantingqu;
		public Rect focalLengthScope;
		public Rect shootScope;
		public Vector3 androidBeganDownV;
		/// <summary>
		/// Region the current touch began in: 0 outside every region, 2 the zoom strip, 4 the pause
		/// region; the Moved and Ended phases branch on it.
		/// </summary>
		public int androidInt;
		public float jiazaijiaoju;
		public Vector3 j;
		/// <summary>
		/// 镜头移动速度
		/// </summary>
		public float cameraMoveSpeed;
		/// <summary>
		/// 是否有视距缩放功能
		/// </summary>
		public bool cameraZoom;
		/// <summary>
		/// Zoom offset added to the secondary camera's field of view, kept between 0 and
		/// jiazaijiaoju by drags in the zoom strip.
		/// </summary>
		public float jijuzhi;
		public float secondaryCameraMoveSpeed;

		public GameObject cameraPointManagerObj;
		public GameObject gameManagerObbj;
		void Start()
		{
				cameramanagerself = gameObject;
				cameramanager = this;
				section();
		}
	
		/// <summary>
		/// 设置屏幕分区
		/// </summary>
		public void section()
		{
				// Screen regions use bottom-left pixel coordinates. The zoom strip is the left 17%
				// width by the bottom 75% height, and the fire button is the bottom-right corner, a
				// quarter of the width by a quarter of the height.
				focalLengthScope = new Rect (0, 0, Screen.width * 0.17f, Screen.height * 0.75f);
				shootScope = new Rect (Screen.width * 0.75f, 0, Screen.width * 0.25f, Screen.height * 0.25f);
				// The pause region lies above the zoom strip: the left 17% of the width, from 75%
				// of the height upward.
				zantingqu = new Rect (0, Screen.height * 0.75f, Screen.width * 0.17f, Screen.height);
		}

		void Update()
		{


				//镜头组合切换
				cameraSwitchover();
				cameraMove();
		}

		/// <summary>
		/// 镜头组合切换
		/// </summary>
		public void cameraSwitchover()
		{
				if (gameManager.gamemanager.gamestate == gameState.sniperModeOpen) {
						if (Application.platform == RuntimePlatform.WindowsEditor) {

								if (Input.GetMouseButtonDown (0)) {
										checkModeMap.SetActive (false);
										mianCamera.gameObject.SetActive (true);
										secondaryCamera.gameObject.SetActive (false);
										heiping.gameObject.SetActive (false);

			
										gameManager.gamemanager.gamestate = gameState.sniperModeClose;

								}

						}   else if (Application.platform == RuntimePlatform.Android) {
								if (Input.touchCount > 0 && Input.GetTouch (0).phase == TouchPhase.Began)
								{
										// The fire region is tested first, and firing happens only
										// while shejikaiguan is 2.
										if (shootScope.Contains (Input.GetTouch (0).position))
										{
												if (playerManager.playermanager.shejikaiguan == 2)
												{
														playerManager.playermanager.shejisuanfa ();
												}
										}
										else if (focalLengthScope.Contains (Input.GetTouch (0).position))
										{
												androidBeganDownV = Input.GetTouch (0).position;
												androidInt = 2;
										} else if (zantingqu.Contains (Input.GetTouch (0).position)) {
												// Setting androidInt to 4 makes the Ended phase of
												// this touch do nothing, since that phase acts only
												// on 0 and 2.
												uigameManager.uiGameManager.zantingID = 2;
												androidInt = 4;

										}
										else
										{
												androidBeganDownV=Input.GetTouch (0).position;
												androidInt = 0;
										}
								}

								// 滑动屏幕,增加焦距
								if (Input.touchCount > 0 && Input.GetTouch (0).phase == TouchPhase.Moved)
								{
										var p = Input.GetTouch (0).position;

										if (androidInt == 2)
										{
												// Example: a drag that began at y 500 and is now at
												// y 470 is 30 px lower, so each Moved frame lowers
												// jijuzhi by 0.12 down to 0; an upward drag of over
												// 20 px raises it toward jiazaijiaoju instead.
												if (androidBeganDownV.y - p.y > 20)
												{
														//调大视野范围
														if (jijuzhi >0) {
																jijuzhi -= 0.12f;
														} else {
																jijuzhi = 0;
														}
												}
                                        

												if (androidBeganDownV.y - p.y < -20)
												{
														//调小视野范围
														if (jijuzhi <jiazaijiaoju) {
																jijuzhi += 0.12f;
														} else {
																jijuzhi = jiazaijiaoju;
														}
												}
										}
                                 

								}
								//单指点击屏幕
								if (Input.touchCount > 0 && Input.GetTouch (0).phase == TouchPhase.Ended)
								{
										var p = Input.GetTouch (0).position;
										// Only touches that began outside every region can close
										// the scope.
										if (androidInt == 0) {
												// A tap that drifts no more than 20 px (the zoom
												// strip's drag step) closes the scope.
												if (Vector3.Distance (p, androidBeganDownV) <= 20) {
														checkModeMap.SetActive (false);
														mianCamera.gameObject.SetActive (true);
														secondaryCamera.gameObject.SetActive (false);
														heiping.gameObject.SetActive (false);
												
														gameManager.gamemanager.gamestate = gameState.sniperModeClose;

												}
										} else if (androidInt == 2) {
									

										}

								}

								//双指点击屏幕
								if (Input.touchCount > 1 && Input.GetTouch (1).phase == TouchPhase.Began)
								{
										// A second finger landing in the fire region also fires,
										// so one finger can hold the zoom strip while another
										// shoots.
										if (shootScope.Contains (Input.GetTouch (1).position))
										{
												if (playerManager.playermanager.shejikaiguan == 2)
												{
														playerManager.playermanager.shejisuanfa ();
												}
										}
										else if (focalLengthScope.Contains (Input.GetTouch (1).position))
										{
												androidBeganDownV = Input.GetTouch (1).position;
												androidInt = 2;


										} else if (zantingqu.Contains (Input.GetTouch (1).position)) {
												uigameManager.uiGameManager.zantingID = 2;
												androidInt = 4;

										}

								}
				
								}
				} else if (gameManager.gamemanager.gamestate == gameState.sniperModeClose) {
			


					if (Application.platform == RuntimePlatform.WindowsEditor) {

							if (Input.GetMouseButtonDown (0)) {
									// Restarting the base at 20 and enabling cameraZoom makes the
									// field of view ease from 20 each time the scope opens.
									repetitionSecondaryCameraMoveSpeed ();
									cameraZoom = true;

				
									uigameManager.uiGameManager.shanchubaotou ();
									checkModeMap.SetActive (true);

									dianzhuanhuan (Input.mousePosition);
				


									mianCamera.gameObject.SetActive (false);
									secondaryCamera.gameObject.SetActive (true);
									heiping.gameObject.SetActive (false);
								
									gameManager.gamemanager.gamestate = gameState.sniperModeOpen;

							}

					} else if (Application.platform == RuntimePlatform.Android) {


							// With the scope closed, a touch beginning in the pause region shows
							// an interstitial ad, sets zantingID to 1 and freezes time; every
							// Began touch returns here, so the scope opens only on release.
							if (Input.touchCount > 0 && Input.GetTouch (0).phase == TouchPhase.Began) {

									if (zantingqu.Contains (Input.GetTouch (0).position)) {
										Adunion4Unity.Instance.showInterstitialAd ("gamepause");
                            
										uigameManager.uiGameManager.zantingID = 1;
										uigameManager.uiGameManager.zhujiemian.SetActive (false);
										uigameManager.uiGameManager.zantingObj.SetActive (true);
										Time.timeScale = 0;

										androidInt = 4;

									}
									return;

							}

						
							if (Input.touchCount > 0 && Input.GetTouch (0).phase == TouchPhase.Ended) {
							
								// zantingID 1 marks a pause, so releasing the touch that paused
								// the game does not open the scope.
								if (uigameManager.uiGameManager.zantingID == 1) {
									} else {

										repetitionSecondaryCameraMoveSpeed ();
										cameraZoom = true;
										checkModeMap.SetActive (true);

										mianCamera.gameObject.SetActive (false);
										secondaryCamera.gameObject.SetActive (true);
										heiping.gameObject.SetActive (false);

										dianzhuanhuan (Input.GetTouch (0).position);

										uigameManager.uiGameManager.shanchubaotou ();
										yinxiaoManager.yinxiaomanager.kaijing ();


										gameManager.gamemanager.gamestate = gameState.sniperModeOpen;
					}
                      	}
							}

				}
		}

		/// <summary>
		/// Casts a ray from the main camera through p, up to 1500 units, and turns the secondary
		/// camera to look from the main camera's position toward the first returned hit; with no
		/// hit its rotation stays as it was.
		/// </summary>
		public void dianzhuanhuan(Vector3 p)
		{
				// 射线检测主相机位置 
				Ray ray = mianCamera.ScreenPointToRay (p);
				j = p;
				// 碰撞检测
				RaycastHit[] hits = Physics.RaycastAll (ray, 1500f);


				// 如果碰撞物体
				if (hits.Length > 0) {

						// 虚像相机位置转向ScreenPointToRay（）射线碰撞位置
						secondaryCamera.transform.rotation = Quaternion.LookRotation (hits [0].point - mianCamera.transform.position); 
				}
		}

		

		public void xuanzeC()
		{
				mianCamera.gameObject.SetActive (false);
				secondaryCamera.gameObject.SetActive (false);
				heiping.gameObject.SetActive (true);
		}

		public void cameraMove()
		{
				if (cameraZoom) {


						// Eases the base toward cameraMoveSpeed. From 20 toward 10 the first step
						// gives 20 - 10*0.2 = 18, then 16.4, closing 20% of the gap each frame;
						// from below, each step closes half the gap.
						secondaryCameraMoveSpeed -= (secondaryCameraMoveSpeed - cameraMoveSpeed) * (cameraMoveSpeed < secondaryCameraMoveSpeed ? 0.2f :0.5f);
						// When the base is at or below the target, the target drops to the base:
						// with a target of 30 and a base of 20, the base becomes 25 and
						// cameraMoveSpeed becomes 25.
						if (cameraMoveSpeed >= secondaryCameraMoveSpeed) {
								cameraMoveSpeed = secondaryCameraMoveSpeed;
						}
						// The final field of view is base plus zoom offset, for example 18 + 2.4 =
						// 20.4.
						secondaryCamera.fieldOfView = secondaryCameraMoveSpeed+jijuzhi;
				}


		}

		public void repetitionSecondaryCameraMoveSpeed()
		{
				secondaryCameraMoveSpeed = 20;

		}

		/// <summary>
		/// 初始化镜头操作
		/// </summary>
		public void initialcamera()
		{
				cameraZoom = false;
				// The start pose comes from cameraPointTransform at the current level index, so
				// that array needs one entry per level.
				mianCamera.transform.position = cameraPointManagerObj.GetComponent<cameraPointManager> ().cameraPointTransform [gameManagerObbj.GetComponent<gameManager> ().gamelevelnumberCurve].position;
				mianCamera.transform.rotation = cameraPointManagerObj.GetComponent<cameraPointManager> ().cameraPointTransform [gameManagerObbj.GetComponent<gameManager> ().gamelevelnumberCurve].rotation;
				// Copying the main camera's pose keeps dianzhuanhuan's direction, which is
				// measured from the main camera, correct for the secondary one.
				secondaryCamera.transform.position = mianCamera.transform.position;
				secondaryCamera.transform.rotation = mianCamera.transform.rotation;
		}



}
