/*
 * Spawns enemies and gives each one a move point. initialCreateGeneralEnemy spawns the boss on
 * levels 9, 19 and 29, then initialsceneAiNumber regular enemies. After that, Update adds one
 * enemy per aiRefreshIntervalTime seconds while sceneAiNumber is under sceneAiNumberMax and free
 * points remain. Points come from the shared pools in movePointManager and bossMovePointManger,
 * and a claimed point leaves its pool; boss points are also kept so chongzhiBoss can return them.
 * A point's characteristic value chooses the enemy's movement state and sometimes its speed.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

//敌人ai移动管理类
public class enemyManager : MonoBehaviour
{
		public static enemyManager enemymanager;
		public GameObject[] generalEnemyObj;
		public GameObject[] bossEnemyObj;
		/// <summary>
		/// Parent object for every spawned enemy.
		/// </summary>
		public GameObject fuwuti;
		//场景ai数量
		public int sceneAiNumber;
		//计算ai刷新时间
		public float aiRefreshTime;
		//ai刷新间隔时间
        public float aiRefreshIntervalTime;


		/// <summary>
		/// 当关卡最大AI生成数量
		/// </summary>
		public int sceneAiNumberMax;
		/// <summary>
		/// 一关总生成量
		/// </summary>
		public int zongshengcheng;
		/// <summary>
		/// 随机每个AI的爆火概率
		/// </summary>
		public int[] randomHitProbability;
		/// <summary>
		/// Boss points taken from the boss pool, held until chongzhiBoss puts them back.
		/// </summary>
		public List<GameObject> chongzhiBossmovepointobjectList=new List<GameObject>();
        
        
        public int[] aiATK;
		/// <summary>
		/// 初始生成几个AI
		/// </summary>
		public int initialsceneAiNumber=3;
		/// <summary>
		/// Health for regular enemies, indexed by level number; it starts empty, so it needs an
		/// entry for each level played.
		/// </summary>
		public int[] xiaoguaixue=new int[0];
	    void Start()
		{
				enemymanager = this;
		}

		/// <summary>
		/// 升级AI数量，引导关卡特殊数量
		/// </summary>
		void Update()
		{

		// gamelevelnumberMax is the number of camera points, one past the last level index, so
		// reaching it stops spawning.
		if (gameManager.gamemanager.gamelevelnumberCurve ==gameManager.gamemanager.gamelevelnumberMax) {
				return;
		}
				upAiNumber();
            
        
		}

		public void initialCreateGeneralEnemy()
		{
				initialBoss ();
				// Each starting enemy counts toward sceneAiNumber, so the refill in upAiNumber
				// counts them against sceneAiNumberMax.
				for (int i = 0; i < initialsceneAiNumber; i++) {
                
						sceneAiNumber += 1;
							// The integer Random.Range excludes its upper bound, so g is any valid
							// prefab index.
							int  g = UnityEngine.Random.Range (0, generalEnemyObj.Length);
						GameObject currentAIObj = (GameObject)Instantiate (generalEnemyObj [g],generalEnemyObj[g].transform.position,Quaternion.identity);


						currentAIObj.name = "AI";
						currentAIObj.transform.parent = fuwuti.transform;
						//移动点
						judgemoveParent (currentAIObj);
						// If the chosen point was not free, judgemoveParent assigns nothing, yet
						// this enemy is still given health and initialised.
						currentAIObj.GetComponent<aiProperty> ().aiBlood = xiaoguaixue[gameManager.gamemanager.gamelevelnumberCurve];
                
						currentAIObj.GetComponent<aiMove> ().initializeaiMove ();

				}
		}

		/// <summary>
		/// 初始化生成boss
		/// </summary>
		public void initialBoss()
		{
				// These are the levels on which bossMovePointManger gathers a chapter's boss
				// points; levels 9, 19 and 29 use bosses 0, 1 and 2.
				if (gameManager.gamemanager.gamelevelnumberCurve == 9) {
						shengchengBoss(0,1);
				} else if (gameManager.gamemanager.gamelevelnumberCurve == 19) {
						shengchengBoss(1,1);
				} else if (gameManager.gamemanager.gamelevelnumberCurve == 29) {
						shengchengBoss(2,1);
				}
		}

		public void shengchengBoss(int d,int shuliang)
		{
				GameObject currentAIObj = (GameObject)Instantiate (bossEnemyObj [d], bossEnemyObj [d].transform.position, Quaternion.identity);
				// The boss pool needs at least one point here, since an empty list leaves no valid
				// index.
				int p = UnityEngine.Random.Range(0, bossMovePointManger.bossmovepointmanager.bossmovepointobjectList.Count);
				currentAIObj.GetComponent<aiMove> ().moveParent = bossMovePointManger.bossmovepointmanager.bossmovepointobjectList[p];
				chongzhiBossmovepointobjectList.Add (bossMovePointManger.bossmovepointmanager.bossmovepointobjectList [p]);
				// Removing the point stops a later boss from drawing it until chongzhiBoss returns
				// it.
				bossMovePointManger.bossmovepointmanager.bossmovepointobjectList.RemoveAt(p);
				currentAIObj.transform.parent = fuwuti.transform;
				currentAIObj.name = "AI";
				currentAIObj.GetComponent<aiMove> ().initializeaiMove ();
		}

		/// <summary>
		/// This returns the used boss points and clears the record, so a second call adds none.
		/// </summary>
		public void chongzhiBoss()
		{
				for (int i = 0; i < chongzhiBossmovepointobjectList.Count; i++) {
						bossMovePointManger.bossmovepointmanager.bossmovepointobjectList.Add (chongzhiBossmovepointobjectList [i]);

				}
				chongzhiBossmovepointobjectList.Clear ();
		}
		/// <summary>
		/// 布置随机ai移动点
		/// </summary>
		/// <param name="obj">Object.</param>
		public void judgemoveParent(GameObject obj)
		{
				// The pool must be non-empty. A point with id 0 is free, and claiming it sets id 1
				// and removes it from the list.
				int g = UnityEngine.Random.Range(0,movePointManager.movepointmanager.movepointobjectList.Count);
				if (movePointManager.movepointmanager.movepointobjectList[g].GetComponent<aimoveId> ().id == 0) {
						obj.GetComponent<aiMove>().moveParent=movePointManager.movepointmanager.movepointobjectList[g];
						// characteristic 0 gives state Five at the prefab's speed. 1 gives One at
						// speed 10 or Two at 15, each half the time. 2 gives One, Two, Four or
						// Six, a quarter of the time each, with Four and Six keeping the prefab's
						// speed.
						if (movePointManager.movepointmanager.movepointobjectList[g].GetComponent<aimoveId> ().characteristic == 0) {
								obj.GetComponent<aiMove>().aimovestate = aimoveState.aimoveStateFive;
						} else if (movePointManager.movepointmanager.movepointobjectList[g].GetComponent<aimoveId>().characteristic == 1) {
								int c=UnityEngine.Random.Range(0,2);
								if (c == 0) {
										obj.GetComponent<aiMove> ().aimovestate = aimoveState.aimoveStateOne;
										obj.GetComponent<aiProperty>().aiSpeed=10;
								} else if (c == 1) {
										obj.GetComponent<aiMove> ().aimovestate = aimoveState.aimoveStateTwo;
										obj.GetComponent<aiProperty>().aiSpeed=15;
								}
						} else if (movePointManager.movepointmanager.movepointobjectList[g].GetComponent<aimoveId>().characteristic == 2) {
								int c=UnityEngine.Random.Range(0,4);
								if (c == 0) {
										obj.GetComponent<aiMove> ().aimovestate = aimoveState.aimoveStateOne;
										obj.GetComponent<aiProperty>().aiSpeed=10;
								} else if (c == 1) {
										obj.GetComponent<aiMove> ().aimovestate = aimoveState.aimoveStateTwo;
										obj.GetComponent<aiProperty>().aiSpeed=15;
								}else if (c == 2) {
										obj.GetComponent<aiMove> ().aimovestate = aimoveState.aimoveStateFour;
								}else if (c == 3) {
										obj.GetComponent<aiMove> ().aimovestate = aimoveState.aimoveStateSix;
								}
						}

						movePointManager.movepointmanager.movepointobjectList[g].GetComponent<aimoveId> ().id = 1;
						movePointManager.movepointmanager.movepointobjectList.RemoveAt(g);
				}
		}

		/// <summary>
		/// 自动刷新敌人
		/// </summary>
		public void upAiNumber()
		{
				// In the excluded states the timer is held at 0, so the first spawn after play
				// resumes waits a full interval.
				if (gameManager.gamemanager.gamestate != gameState.gameSwitchNextLevel && gameManager.gamemanager.gamestate != gameState.gameOver && gameManager.gamemanager.gamestate != gameState.gamedonghua) {



						if (sceneAiNumber < sceneAiNumberMax && movePointManager.movepointmanager.movepointobjectList.Count > 0) {
                            
								aiRefreshTime += Time.deltaTime;
								// With an interval of 3 seconds at 60 frames per second, the timer
								// passes 3 after about 180 frames; one enemy spawns and the timer
								// restarts.
								if (aiRefreshTime > aiRefreshIntervalTime) {
                            
										//累计场景AI数量
										sceneAiNumber += 1;
										//生成敌方Ai
										int e = UnityEngine.Random.Range (0, generalEnemyObj.Length);
										GameObject currentAIObj = (GameObject)Instantiate (generalEnemyObj [e], generalEnemyObj [e].transform.position, Quaternion.identity);
										//设置战士名字
										currentAIObj.name = "AI";
										//战士父物体
										currentAIObj.transform.parent = fuwuti.transform;
                            
										duliJudgemoveParent (currentAIObj);

                               
				// Health is set after duliJudgemoveParent, which may have called Destroy on the
				// object; Destroy takes effect at the end of the frame, so this still reaches it.
				currentAIObj.GetComponent<aiProperty>().aiBlood = xiaoguaixue[gameManager.gamemanager.gamelevelnumberCurve];

											
										//刷新间隔时间归零
                            
										aiRefreshTime = 0;
								}
						}
				} else {
						aiRefreshTime = 0;
				}
            
            
        
		}

		/// <summary>
		/// Uses the same point choice as judgemoveParent, but on success it also initialises the
		/// enemy. When the drawn point is marked taken with id 1 or 2, it destroys the enemy
		/// instead.
		/// </summary>
		public void duliJudgemoveParent(GameObject obj)
		{
				// upAiNumber calls this only while the pool holds a free point.
				int g = UnityEngine.Random.Range(0,movePointManager.movepointmanager.movepointobjectList.Count);
				if (movePointManager.movepointmanager.movepointobjectList!=null) {



						if (movePointManager.movepointmanager.movepointobjectList [g].GetComponent<aimoveId> ().id == 0) {
								obj.GetComponent<aiMove> ().moveParent = movePointManager.movepointmanager.movepointobjectList [g];
								if (movePointManager.movepointmanager.movepointobjectList [g].GetComponent<aimoveId> ().characteristic == 0) {
										obj.GetComponent<aiMove> ().aimovestate = aimoveState.aimoveStateFive;
								} else if (movePointManager.movepointmanager.movepointobjectList [g].GetComponent<aimoveId> ().characteristic == 1) {
										int c = UnityEngine.Random.Range (0, 2);
										if (c == 0) {
												obj.GetComponent<aiMove> ().aimovestate = aimoveState.aimoveStateOne;
												obj.GetComponent<aiProperty> ().aiSpeed = 10;
										} else if (c == 1) {
												obj.GetComponent<aiMove> ().aimovestate = aimoveState.aimoveStateTwo;
												obj.GetComponent<aiProperty> ().aiSpeed = 15;
										}
								} else if (movePointManager.movepointmanager.movepointobjectList [g].GetComponent<aimoveId> ().characteristic == 2) {
										int c = UnityEngine.Random.Range (0, 4);
										if (c == 0) {
												obj.GetComponent<aiMove> ().aimovestate = aimoveState.aimoveStateOne;
												obj.GetComponent<aiProperty> ().aiSpeed = 10;
										} else if (c == 1) {
												obj.GetComponent<aiMove> ().aimovestate = aimoveState.aimoveStateTwo;
												obj.GetComponent<aiProperty> ().aiSpeed = 15;
										} else if (c == 2) {
												obj.GetComponent<aiMove> ().aimovestate = aimoveState.aimoveStateFour;
										} else if (c == 3) {
												obj.GetComponent<aiMove> ().aimovestate = aimoveState.aimoveStateSix;
										}
								}



								movePointManager.movepointmanager.movepointobjectList [g].GetComponent<aimoveId> ().id = 1;
								movePointManager.movepointmanager.movepointobjectList.RemoveAt (g);
								// initializeaiMove runs last, after moveParent, state and speed
								// are set.
								obj.GetComponent<aiMove> ().initializeaiMove ();

						} else if (movePointManager.movepointmanager.movepointobjectList [g].GetComponent<aimoveId> ().id == 1
						        || movePointManager.movepointmanager.movepointobjectList [g].GetComponent<aimoveId> ().id == 2) {
							
								// This undoes the count added in upAiNumber, so the slot can
								// refill on a later interval.
								sceneAiNumber -= 1;
								Destroy (obj);
						}
				}
		}
}
