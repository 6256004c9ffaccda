/*
 * Runs the game's level state machine as a singleton MonoBehaviour, checked on every frame. Start
 * loads saved values from PlayerPrefs into the player and camera managers, sets gameReady and the
 * countdown for the saved level, then builds spawn points. It also reads
 * movePointManager.movepointmanager, which is assigned in that class's own Start, so that Start
 * must run first. Update then moves the game through level change, boss or shooting states, win
 * results after enough kills, and the failure screen when the timer runs out. xiaguanLevel and
 * chongzhiLevel both end in gameLevelChange, which sends the next frame back through gameM.
 */
using UnityEngine;

public class gameManager : MonoBehaviour {

	//游戏状态
	public gameState gamestate;

    //本脚本
    public static gameManager gamemanager;

    //过关数字
    public int levelCurveResetInt;
	//过关位置
	public int passLevel;
	//过关跳转人数
	public int[] passTermNumber;
	//过关时间
	public float passTime;
    //判断ai是否已经移动
    private GameObject[] aiMoveChildren;
    //判断是否在显示结算UI界面时候进入到模式地图
    public int xiachong;

    /// <summary>
    /// Zero-based index of the current level; it indexes eachlevelTime, passTermNumber and the
    /// level parents in movePointManager. When it equals gamelevelnumberMax, pass and showWinJisuan
    /// do nothing.
    /// </summary>
    public int gamelevelnumberCurve;
	public int gamelevelnumberMax;
	//评价评级
	public int grade;
    //时间计数的值
    public float timeAlgorithmNamber;
    //每局计时
    public float levelTimeMax;

    //得到最终数值
    public int levelFall;

    //每关倒计时最大
    public float[] eachlevelTime;

    //播放完动画之后才开启开关
    public bool  kaiguandaying;

    void Start()
	{
		//实例化本脚本
		gamemanager = this;

        // Must run first: it fills levelCurveResetInt and jiazaijiaoju, which the next lines copy
        // into the level index and camera.
        initialgun();

        //游戏状态Ready
        gamestate = gameState.gameReady;
        //游戏关数
        gamelevelnumberCurve = levelCurveResetInt;
        // The saved level index must be inside eachlevelTime, or this throws.
        levelTimeMax = eachlevelTime[gamelevelnumberCurve];
        //初始开机镜头设置
        cameraManager.cameramanager.jijuzhi = cameraManager.cameramanager.jiazaijiaoju;
        cameraManager.cameramanager.initialcamera();
        //初始化刷怪点
        movePointManager.movepointmanager.initializeMovePointManager();
    }

    /// <summary>
    /// PlayerPrefs returns 0 for a missing key, so with nothing saved this starts at level 0 with 0
    /// damage and 0 life. Life is stored divided by ten: a saved "blood" of 3 gives life 30.
    /// </summary>
    public void initialgun() {
        //加载射击伤害
        playerManager.playermanager.oneselfAttack = PlayerPrefs.GetInt("shanghai");
        //加载子弹
        playerManager.playermanager.zidantiaozheng = PlayerPrefs.GetInt("zidan");
        //加载子弹发射间隔
        playerManager.playermanager.zidanIntervalAdjust = PlayerPrefs.GetFloat("jiange");
        //加载镜头高度
        cameraManager.cameramanager.jiazaijiaoju = PlayerPrefs.GetInt("jiaoju");
        //加载角色生命
        playerManager.playermanager.life = PlayerPrefs.GetInt("blood") * 10;
        //加载关卡
        levelCurveResetInt = PlayerPrefs.GetInt("levelname");
        //加载子弹各项数值
        playerManager.playermanager.zidanjiazai();
    }

    /// <summary>
    /// gameM runs before the other steps, so a state it sets, such as gamedonghua, is handled by
    /// jieshuduihua in the same frame.
    /// </summary>
    void Update()
	{
        //关数管理器
        gameM();
       
        //进入关数等待
        pass();
        //失败结算弹出UI
        stateOver();

        //播放结束触发对话触发圣光照亮门
        jieshuduihua();
        //时间算法，要在暂停状态和结束状态及准备状态停止计算时间
        if (gamestate!=gameState.gameOver)
        {
            timeAlgorithm();
        }
    }

	//游戏状态管理器
	public void gameM(){
		//准备状态
		if (gamestate == gameState.gameReady) {
            // Level 0 goes to the dialogue state without calling initialCreateGeneralEnemy; every
            // other level sets up enemy spawning here.
            if (gamelevelnumberCurve == 0)
            {
                //进入关数状态如果是第一关进入对话状态
                gamestate = gameState.gamedonghua;
            }
            else
            {
                //否则进入切换关数
                gamestate = gameState.gameLevelChange;
                //初始化刷怪
                enemyManager.enemymanager.initialCreateGeneralEnemy();
            }
		}
		//进入关数状态
		else if (gamestate == gameState.gameLevelChange) {

            //开起来镜头恢复
            cameraManager.cameramanager.mianCamera.gameObject.SetActive (true);
            //设置摄像机初始化
            cameraManager.cameramanager.secondaryCamera.gameObject.SetActive (false);
            // heiping and checkModeMap are hidden again here because passtime and stateOver switch
            // them on.
            cameraManager.cameramanager.heiping.gameObject.SetActive (false);
            cameraManager.cameramanager.checkModeMap.SetActive (false);
            //切换到相应的主镜头开启射击
            cameraManager.cameramanager.initialcamera ();


            //第十关bo子出现
            if (gamelevelnumberCurve == 9) {
				// Indices 9, 19 and 29 lead to gamebossshuoming and every other index to
				// sniperModeClose. Either way the state leaves gameLevelChange, so this camera
				// setup runs only once per level change.
				gamestate = gameState.gamebossshuoming;
			} 
			//第二十关bo子出现
			else if (gamelevelnumberCurve == 19) {
				gamestate = gameState.gamebossshuoming;
			} 
			//第三十关bo子出现
			else if (gamelevelnumberCurve == 29) {
				gamestate = gameState.gamebossshuoming;
			} 
			//除上述关数外其余只防ai
			else {
				//回到打枪状态
				gamestate = gameState.sniperModeClose;
			}
		}
	}

	//进入关数等待
	public void pass(){
		//判断游戏状态是开启镜头和射击镜头的时候
		if (gamestate == gameState.sniperModeClose || gamestate == gameState.sniperModeOpen) {
			// Once the kill count passTerm for this level is reached, passtime keeps being called
			// on every frame until showWinJisuan changes the state.
			if (gamelevelnumberCurve != gamelevelnumberMax) {
				//判断杀敌数是否到达相应计数的id
				if (passLevel >= passTermNumber[gamelevelnumberCurve]) {
                    //进入等待下一关设定时间
                    passtime();
				}
			}
		}
	}

	//进入关数等待
	public void passtime(){
		// Kills must stay at the target for just over 2 seconds of frame time before the results
		// are shown.
		passTime += Time.deltaTime;
		//大于2秒进入结算界面
		if(passTime > 2){
            //关闭开启镜头和射击状态场景
            cameraManager.cameramanager.mianCamera.gameObject.SetActive (false);
			cameraManager.cameramanager.secondaryCamera.gameObject.SetActive (false);
			cameraManager.cameramanager.heiping.gameObject.SetActive (true);
			//关闭模式地图中的框框
			cameraManager.cameramanager.checkModeMap.SetActive (false);
			//显示结算界面
			showWinJisuan ();
		}
	}

	//显示击杀结算
	public void showWinJisuan(){
		//判断到最后一关的时候不进入结算界面
		if (gamelevelnumberCurve != gamelevelnumberMax) {

			// Every object tagged "enemy" in the scene is destroyed, not only those from this
			// level.
			aiMoveChildren = GameObject.FindGameObjectsWithTag ("enemy");
			//先销毁场景内ai
			for (int i = 0; i < aiMoveChildren.Length; i++) {
				Destroy (aiMoveChildren [i]);
			}
			//当前关数内的boss全部初始化
			enemyManager.enemymanager.chongzhiBoss();
			//清空movepoint当前关数列表
			movePointManager.movepointmanager.resetMovePointManager ();
			//隐藏射中出现的部分Ui和主界面，显示结算的部分UI
			uigameManager.uiGameManager.zuji.SetActive (false);
			uigameManager.uiGameManager.zhujiemian.SetActive (false);
			uigameManager.uiGameManager.jiesuan.SetActive (true);
			//控制模式地图显示
			xiachong = 1;
			// The value 1 here leads to the win results; stateOver passes 2 for a defeat.
			uigameManager.uiGameManager.jisuanshow (xiachong);//击杀结算
			//保存当前关评价星级
			gameObject.GetComponent<save> ().starSave (gamelevelnumberCurve, uigameManager.uiGameManager.savepinjiastar);
			//保存金币
			gameObject.GetComponent<save> ().goldSave ();
			//排行榜保存
			gameObject.GetComponent<save> ().paihangSave ();

			//读取胜利界面按钮积分模式退出界面下一关
			uigameManager.uiGameManager.showanniu = 2;//积分模式胜利界面

			// Both counters are cleared before the state change, so the next level counts kills
			// and delay from zero.
			passLevel = 0;
			passTime = 0;
			//进入关数等待开关
			gamestate = gameState.gameSwitchNextLevel;
		}
	}

	//游戏失败时显示失败界面
	public void stateOver(){
		//显示到游戏失败界面
		if (gamestate == gameState.gameOver) {
			//关闭开启镜头和射击状态场景
			cameraManager.cameramanager.mianCamera.gameObject.SetActive (false);
			cameraManager.cameramanager.secondaryCamera.gameObject.SetActive (false);
			cameraManager.cameramanager.heiping.gameObject.SetActive (true);
			//关闭模式地图中的框框
			cameraManager.cameramanager.checkModeMap.SetActive (false);
			//隐藏主界面，显示结算的部分UI
            uigameManager.uiGameManager.zhujiemian.SetActive(false);
            uigameManager.uiGameManager.jiesuan.SetActive (true);
            //显示击杀结算
            uigameManager.uiGameManager.jisuanshow (2);//游戏失败
            //把数据保存在本地
			gameObject.GetComponent<save>().goldSave();
			//读取失败界面按钮积分模式退出界面上一关重新开局
			uigameManager.uiGameManager.showanniu = 1;//积分模式失败界面

			// This block runs on every frame that the state stays gameOver, so the panels are
			// switched and gold is saved again on each frame.
			xiachong = 2;
		}
	}


	//进入下一关操作
	public void xiaguanLevel(){
        //当前关的子弹重置
        playerManager.playermanager.resetZidan();
		//控制游戏关数增加
		gamelevelnumberCurve++;
		//恢复游戏数值
		playerManager.playermanager.resetPlayerManager ();//角色恢复
		// Unlocks the level just reached: after the increment to 5 the key is "levelLock05". Index
		// 30 is skipped.
		if (gamelevelnumberCurve != 30) {
			PlayerPrefs.SetInt ("levelLock" + string.Format("{0:D2}", gamelevelnumberCurve), 1);
		}
		// Clears the scene enemy count before spawn points and the spawn timer are rebuilt for the
		// new index.
		enemyManager.enemymanager.sceneAiNumber = 0;
		//boss刷怪点初始化
		bossMovePointManger.bossmovepointmanager.initializeMovePointManager();
		//刷怪初始化
		movePointManager.movepointmanager.chongzhiMovePointManager ();
		//ai刷怪倒计时清空
		enemyManager.enemymanager.initialCreateGeneralEnemy ();
		//进入关数等待开关
		gamestate = gameState.gameLevelChange;
	}

	//重置当前关操作
	public void chongzhiLevel(){
        //当前关的子弹重置
        playerManager.playermanager.resetZidan();
        //删除当前场景所有ai
        aiMoveChildren = GameObject.FindGameObjectsWithTag ("enemy");
		//先销毁场景内ai
		for (int i = 0; i < aiMoveChildren.Length; i++) {
			Destroy (aiMoveChildren [i]);
		}
		//当前关数内的boss全部初始化
		enemyManager.enemymanager.chongzhiBoss();
		//重置血量等数值信息
		playerManager.playermanager.resetPlayerManager ();
		//重置刷怪点跳数
		movePointManager.movepointmanager.resetMovePointManager ();
		//杀敌数重置
		passLevel = 0;
		//场景杀敌数重置
		enemyManager.enemymanager.sceneAiNumber = 0;
		//刷怪控制
		movePointManager.movepointmanager.chongzhiMovePointManager ();
		//ai刷怪倒计时清空
		enemyManager.enemymanager.initialCreateGeneralEnemy ();
		//进入关数等待开关
		gamestate = gameState.gameLevelChange;
	}


    //时间计算公式
    public void timeAlgorithm() {
        // The clock stops in gameSwitchNextLevel, gameOver, gamePause and gamedonghua and runs in
        // every other state.
        if (gamestate != gameState.gameSwitchNextLevel && gamestate != gameState.gameOver && gamestate != gameState.gamePause && gamestate != gameState.gamedonghua) {
            timeAlgorithmNamber += Time.deltaTime;
            // Whole seconds left, rounded down: with levelTimeMax 60 and 59.3 seconds elapsed,
            // FloorToInt(0.7) is 0, so the level fails with under a second left.
            levelFall = Mathf.FloorToInt(levelTimeMax - timeAlgorithmNamber);

            //倒计时结束时游戏失败
            if (levelFall <= 0)
            {
                //计算时间
                timeAlgorithmNamber = 0;
                //游戏时间
                levelTimeMax = eachlevelTime[gamelevelnumberCurve];
                //战平游戏直接判为失败
                gameObject.GetComponent<save>().goldSave();
                // The timer and levelTimeMax are reset before the switch, so a retry of this level
                // starts with its full time.
                gamestate = gameState.gameOver;
            }
        }
    }

    /// <summary>
    /// Only at indices 0, 9, 19 and 29 does this pick dialogue 0 to 3. It picks it again on every
    /// frame in gamedonghua, while kaiguandaying lets duihuakaiqi and shengchangL run only once.
    /// </summary>
    public void jieshuduihua() {
        if (gamestate==gameState.gamedonghua)
        {
            if (gamelevelnumberCurve==0)
            {
                uigameManager.uiGameManager.duihuaxuanze(0);
                if (kaiguandaying == false)
                {
                    uigameManager.uiGameManager.duihuakaiqi();
                    uigameManager.uiGameManager.shengchangL(0);
                    kaiguandaying = true;
                }
            }
            else if (gamelevelnumberCurve == 9)
            {
                uigameManager.uiGameManager.duihuaxuanze(1);
                if (kaiguandaying == false)
                {
                    uigameManager.uiGameManager.duihuakaiqi();
                    uigameManager.uiGameManager.shengchangL(1);
                    kaiguandaying = true;
                }
            }
            else if (gamelevelnumberCurve == 19)
            {
                uigameManager.uiGameManager.duihuaxuanze(2);
                if (kaiguandaying == false)
                {
                    uigameManager.uiGameManager.duihuakaiqi();
                    uigameManager.uiGameManager.shengchangL(2);
                    kaiguandaying = true;
                }
            }
            else if (gamelevelnumberCurve == 29)
            {
                uigameManager.uiGameManager.duihuaxuanze(3);
                if (kaiguandaying == false)
                {
                    uigameManager.uiGameManager.duihuakaiqi();
                    uigameManager.uiGameManager.shengchangL(3);
                    kaiguandaying = true;
                }
            }
        }
    }
}
