/*
 * Runs the in-game NGUI overlay. Each frame, Update copies values from the gameManager,
 * playerManager and cameraManager singletons into labels and fill bars, and advances the timed
 * bossshuoming states. The other public methods are button and event handlers. They toggle the
 * zhujiemian, jiesuan, zuji, zantingObj and huaObj panels, change
 * gameManager.gamemanager.gamestate, pause or resume through Time.timeScale, and load scenes.
 * Other scripts reach the instance through the static uiGameManager, which Start assigns. Some
 * fields act as requests that callers set before the matching method runs: showanniu is read by
 * show() and zantingID by playzanting().
 */
using UnityEngine;
using System.Collections.Generic;

public class uigameManager : MonoBehaviour {

	/// <summary>
	/// Static handle to this component, assigned in Start so that other scripts can call it.
	/// </summary>
	public static uigameManager uiGameManager;

	public GameObject zhujiemian;

	public GameObject jiesuan;

	public GameObject zuji;

	public GameObject zantingObj;

	public UISprite[] xiananniu; 			//0是弹出，１是收回

	public UILabel[] kill;					//0第几关 1kill几个人

	public UISprite[] windie;				//0风车截图　１图

	/// <summary>
	/// This is a one-shot request read by show(). Values other than 1 or 2 do nothing, and show()
	/// sets it back to 0 after acting.
	/// </summary>
	public int showanniu;					//0不动，１弹出，２收回

	public UISprite[] biaoti;				//0是出现，1是没出现

	public UILabel uitime;					//截图时间

	/// <summary>
	/// playzanting() reads this to decide how the pause ends, and both of the cases it handles set
	/// it back to 0.
	/// </summary>
	public int zantingID;					//0是正常，1是退出，2是播放

	public UISprite uizidan;				//显示子弹个数

	public UISprite uijisuanpinjia;			//显示计算星数的

	/// <summary>
	/// Fill amounts for uizidan, indexed by playerManager.playermanager.zidanCurve, so that value
	/// must stay within 0 to 6.
	/// </summary>
	private float[] zidanzhi = new float[] {0,0.142f,0.328f,0.514f,0.673f,0.832f,1};

	/// <summary>
	/// Star bar fills for one, two and three stars, chosen by jisuanshow.
	/// </summary>
	private float[] jisuanpinjia = new float[] {0.314f, 0.669f, 1f};

	public UILabel[] jisuanLabei;			//显示计算的 0是life 1是time 2是gold 3是stare

	public int zongfen;

	public int savepinjiastar;				//保存的星级

	public GameObject huaObj;				//出现对话的

	public UISprite[] duihuabejing;			//切换对话背景

	public UILabel[] duihuaL;				//切换对话背景里的文字

	public UISprite xueObj;					//血

	public float f_blood = 0;					//伤害

	public GameObject bossshuomingObj;		//显示说明界面

	public UISprite[] bossshuomingL;		//0肉球　１皮球　2手机

	private float bossshuomingTime = 0f;		

	public UISprite kedu;					//刻度

	/// <summary>
	/// Holds the clones made by showbaotou so that shanchubaotou can destroy them.
	/// </summary>
	public List<GameObject> shanchuObj = new List<GameObject>();

	public GameObject baotouObj;

	void Start () {
		uiGameManager = this;
	}
	

	void Update () {
		// Outside sniperModeOpen, the clones in shanchuObj are destroyed every frame, so they only
		// stay visible while that state holds.
		if(gameManager.gamemanager.gamestate != gameState.sniperModeOpen)
		{
		shanchubaotou();
		}
		show();
		showtime();
		showkill();
		showzidan();
		showxue();
		bossshuoming();
		showbianjiao();
	}
	
	public void back()
	{
		Application.LoadLevel("xuanzetu");
	}

	public void showkill()
	{
		// kill[0] shows the passTermNumber entry for the current level index, and kill[1] shows
		// passLevel.
		kill[0].text = gameManager.gamemanager.passTermNumber[gameManager.gamemanager.gamelevelnumberCurve] + "";
		kill[1].text = gameManager.gamemanager.passLevel + "";
	}

	public void show()
	{
		if(showanniu == 1)	//弹出
		{
			xiananniu[0].gameObject.SetActive(false);
			xiananniu[1].gameObject.SetActive(true);
			windie[0].gameObject.SetActive(false);
			windie[1].gameObject.SetActive(true);
			biaoti[0].gameObject.SetActive(false);
			biaoti[1].gameObject.SetActive(true);
			// Resetting to 0 makes each request switch the sprites once instead of on every frame.
			showanniu = 0;
		}
		else if(showanniu == 2)	//收回
		{
			xiananniu[0].gameObject.SetActive(true);
			xiananniu[1].gameObject.SetActive(false);
			windie[0].gameObject.SetActive(true);
			windie[1].gameObject.SetActive(false);
			biaoti[0].gameObject.SetActive(true);
			biaoti[1].gameObject.SetActive(false);
			showanniu = 0;
		}
	}

	public void uixiaguan()
	{
		// Level indices 9, 19 and 29 switch to gamedonghua instead of advancing here; for these,
		// passduihua later calls xiaguanLevel or loads the map scene.
		if(gameManager.gamemanager.gamelevelnumberCurve == 9)
		{
			gameManager.gamemanager.gamestate = gameState.gamedonghua;
		}
		else if(gameManager.gamemanager.gamelevelnumberCurve == 19)
		{
			gameManager.gamemanager.gamestate = gameState.gamedonghua;
		}
		else if(gameManager.gamemanager.gamelevelnumberCurve == 29)
		{
			gameManager.gamemanager.gamestate = gameState.gamedonghua;
		}
		else
		{
		// Every other level hides jiesuan, shows zhujiemian again and advances through
		// xiaguanLevel.
		jiesuan.SetActive(false);
		zhujiemian.SetActive(true);
		gameManager.gamemanager.xiaguanLevel();
		}
	}

	public void uichongguan()
	{
		jiesuan.SetActive(false);
		zhujiemian.SetActive(true);
		gameManager.gamemanager.chongzhiLevel();
	}

	public void showtime()
	{
		uitime.text = string.Empty + gameManager.gamemanager.levelFall;
	}
	
	public void zanting()
	{
		Adunion4Unity.Instance.showInterstitialAd("gamepause");
		zhujiemian.SetActive(false);
		zuji.SetActive(false);
		zantingObj.SetActive(true);
		// With timeScale at 0, Time.deltaTime reads 0, so time-driven logic such as
		// bossshuomingTime stops until a resume sets it back to 1.
		Time.timeScale = 0f;
		gameManager.gamemanager.gamestate = gameState.gamePause;
	}

	public void playzanting()
	{
		// A value of 2 resumes into sniperModeOpen and shows zuji again. A value of 1 resumes into
		// sniperModeClose and leaves zuji hidden. Any other value keeps the game paused.
		if(zantingID == 2)
		{
			zhujiemian.SetActive(true);
			zuji.SetActive(true);
			zantingObj.SetActive(false);
			Time.timeScale = 1;
			zantingID = 0;
			gameManager.gamemanager.gamestate = gameState.sniperModeOpen;
		}
		else if(zantingID == 1)
		{
			zhujiemian.SetActive(true);
			zantingObj.SetActive(false);
			Time.timeScale = 1;
			zantingID = 0;
			gameManager.gamemanager.gamestate = gameState.sniperModeClose;
		}
	}

	public void chongzhigame()
	{
		zhujiemian.SetActive(true);
		zantingObj.SetActive(false);
		zuji.SetActive(false);
		// Time is unfrozen before chongzhiLevel so that the restarted level runs at normal speed.
		Time.timeScale = 1;
		zantingID = 0;
		gameManager.gamemanager.chongzhiLevel();
	}

	public void fanhuizhujiemian()
	{
		// Time.timeScale is global and survives a scene load, so it is restored before leaving a
		// paused game.
		Time.timeScale = 1;
		Application.LoadLevel("kaishiGame");
	}

	public void showzidan()
	{
		uizidan.fillAmount = zidanzhi[playerManager.playermanager.zidanCurve];
	}

	public void jisuanshow(int i)
	{
		// Labels 0, 2 and 1 receive life, gold and levelFall, and zongfen is their sum; for
		// example, 80 + 300 + 45 = 425.
		jisuanLabei[0].text = playerManager.playermanager.life + "";
		jisuanLabei[2].text = playerManager.playermanager.gold + "";
		jisuanLabei[1].text = gameManager.gamemanager.levelFall + "";
		zongfen = playerManager.playermanager.life + playerManager.playermanager.gold + gameManager.gamemanager.levelFall;
		jisuanLabei[3].text = zongfen + "";

		// With i == 1, the sum is compared with this level's pingfenmin and pingfenmax. Below min
		// gives one star, from min up to just under max gives two, and max or above gives three.
		// For example, min 300, max 500 and zongfen 425 give two stars and the middle fill.
		if(i == 1)		//判断星数
		{
			if(zongfen < playerManager.playermanager.pingfenmin[gameManager.gamemanager.gamelevelnumberCurve])
			{
				uijisuanpinjia.fillAmount = jisuanpinjia[0];
				savepinjiastar = 1;
			}
			else if(zongfen >= playerManager.playermanager.pingfenmin[gameManager.gamemanager.gamelevelnumberCurve] && zongfen < playerManager.playermanager.pingfenmax[gameManager.gamemanager.gamelevelnumberCurve])
			{
				uijisuanpinjia.fillAmount = jisuanpinjia[1];
				savepinjiastar = 2;
			}
			else if(zongfen >= playerManager.playermanager.pingfenmax[gameManager.gamemanager.gamelevelnumberCurve])
			{
				uijisuanpinjia.fillAmount = jisuanpinjia[2];
				savepinjiastar = 3;
			}
		}
		else if(i == 2)
		{
			// i == 2 empties the star bar without touching savepinjiastar, and any other i leaves
			// both as they were.
			uijisuanpinjia.fillAmount = 0f;
		}
	}

	public void duihuaxuanze(int a)
	{
		// Only duihuabejing[a] is shown and the rest are hidden; if a is outside the array, all of
		// them are hidden.
		for(int i = 0; i < duihuabejing.Length; i++)
		{
			if(i == a)
			{
				duihuabejing[i].gameObject.SetActive(true);
			}
			else
			{
				duihuabejing[i].gameObject.SetActive(false);
			}
		}
	}

	public void duihuakaiqi()
	{
		huaObj.SetActive(true);
		jiesuan.SetActive(false);
	}

	public void passduihua()
	{
		zhujiemian.SetActive(true);
		jiesuan.SetActive(false);
		huaObj.SetActive(false);
		// The next step depends on the level index. Index 0 clears kaiguandaying, calls
		// initialCreateGeneralEnemy and sets gameLevelChange. Indices 9 and 19 clear kaiguandaying
		// and advance. Index 29 loads the map scene. Other indices only get the panel toggles
		// above.
		if(gameManager.gamemanager.gamelevelnumberCurve == 0)
		{
			gameManager.gamemanager.kaiguandaying = false;
			enemyManager.enemymanager.initialCreateGeneralEnemy();
			gameManager.gamemanager.gamestate = gameState.gameLevelChange;
		}
		else if(gameManager.gamemanager.gamelevelnumberCurve == 9)
		{
			gameManager.gamemanager.kaiguandaying = false;
			gameManager.gamemanager.xiaguanLevel();
		}
		else if(gameManager.gamemanager.gamelevelnumberCurve == 19)
		{
			gameManager.gamemanager.kaiguandaying = false;
			gameManager.gamemanager.xiaguanLevel();
		}
		else if(gameManager.gamemanager.gamelevelnumberCurve == 29)
		{
			Application.LoadLevel("xuanzetu");
		}
	}

	public void shengchangL(int o)
	{
		// This works the same way as duihuaxuanze, except that each call also adds another
		// uidaying component to the chosen label.
		for(int i = 0; i < duihuaL.Length; i++)
		{
			if(i == o)
			{
				duihuaL[i].gameObject.SetActive(true);
				duihuaL[i].gameObject.AddComponent<uidaying>();
			}
			else
			{
				duihuaL[i].gameObject.SetActive(false);
			}
		}
	}

	public void showxue()
	{
		// A life of 60 gives a half bar, and the fill reaches 1 at a life of 120.
		xueObj.fillAmount = playerManager.playermanager.life / 120f;
	}

	public void bossshuoming()
	{
		// This is a two-step state machine. In gamebossshuoming, the panel for level 9, 19 or 29
		// is shown while bossshuomingTime grows. Once the timer passes 2 seconds, the state moves
		// to gamebossshuoming1, and the next frame hides every panel and hands control back with
		// sniperModeClose.
		if(gameManager.gamemanager.gamestate == gameState.gamebossshuoming)
		{
			if(gameManager.gamemanager.gamelevelnumberCurve == 9)
			{
				bossshuomingL[0].gameObject.SetActive(true);
			}
			else if(gameManager.gamemanager.gamelevelnumberCurve == 19)
			{
				bossshuomingL[1].gameObject.SetActive(true);
			}
			else if(gameManager.gamemanager.gamelevelnumberCurve == 29)
			{
				bossshuomingL[2].gameObject.SetActive(true);
			}
			bossshuomingTime += Time.deltaTime;
			if(bossshuomingTime > 2f)
			{
				gameManager.gamemanager.gamestate = gameState.gamebossshuoming1;
			}
		}
		else if(gameManager.gamemanager.gamestate == gameState.gamebossshuoming1)
		{
			for(int i = 0; i < bossshuomingL.Length; i++)
			{
				bossshuomingL[i].gameObject.SetActive(false);
			}
			// Zeroing the timer here lets the next bossshuoming phase time a fresh 2 seconds.
			bossshuomingTime = 0f;
			gameManager.gamemanager.gamestate = gameState.sniperModeClose;

		}
	}

	public void showbianjiao()
	{
		// For example, jijuzhi 3 over jiazaijiaoju 6 fills kedu to 0.5.
		kedu.fillAmount = cameraManager.cameramanager.jijuzhi / cameraManager.cameramanager.jiazaijiaoju;
	}

	public void showbaotou()
	{
		// The clone starts at zuji's world position and is then parented under zuji with scale 0.1
		// and local offset (0, 100, 0).
		GameObject currentClone = (GameObject)Instantiate(baotouObj.gameObject, zuji.transform.position, Quaternion.identity);
		if(shanchuObj.Count > 0)
		{
			// Earlier clones are destroyed before the list forgets them.
			shanchubaotou();
			shanchuObj.Clear();
		}
		// After this call the list holds only the new clone.
		shanchuObj.Add(currentClone);
		// zuji is activated so that the clone can be seen even when zanting has hidden it.
		zuji.SetActive(true);
		currentClone.transform.parent = zuji.transform;
		currentClone.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
		currentClone.transform.localPosition = new Vector3(0f, 100, 0f);
	}

	public void shanchubaotou()
	{
		// Every listed clone is destroyed, but the list entries stay in place; showbaotou clears
		// the list itself.
		for(int a = 0; a < shanchuObj.Count; a++)
		{
			Destroy(shanchuObj[a]);
		}
	}
}
