/*
 * Keeps the player's state in a static instance set in Start. shejisuanfa uses up a round, plays
 * the shot sound and casts a ray from the secondary camera's screen centre; jizhong applies damage
 * at the nearest hit. Emptying the magazine sets shejikaiguan to 1, and Update refills it after
 * zidanIntervalAdjust seconds.
 */
using UnityEngine;

/// <summary>
/// 玩家和枪: life, the level's coins, the magazine and the shot.
/// </summary>
public class playerManager : MonoBehaviour
{
	public static playerManager playermanager;
	//生命
	public int life;
	//本关得到的金币
	public int gold;
	//子弹伤害
	public int oneselfAttack;
	//弹夹子弹数
	public int zidantiaozheng;
	//换弹时间
	public float zidanIntervalAdjust;
	//剩余子弹 0-6
	public int zidanCurve;
	//2可以射击 1换弹
	public int shejikaiguan;
	//每关星级分数线
	public int[] pingfenmin;
	public int[] pingfenmax;
	float huandanTime;

	void Start ()
	{
		playermanager = this;
	}

	void Update ()
	{
		//生命为0游戏失败
		if ((gameManager.gamemanager.gamestate == gameState.sniperModeClose || gameManager.gamemanager.gamestate == gameState.sniperModeOpen) && life <= 0)
		{
			gameManager.gamemanager.gamestate = gameState.gameOver;
		}
		//换弹
		if (shejikaiguan == 1)
		{
			huandanTime += Time.deltaTime;
			if (huandanTime > zidanIntervalAdjust)
			{
				resetZidan ();
			}
		}
	}

	//加载子弹
	public void zidanjiazai ()
	{
		resetZidan ();
	}

	public void resetZidan ()
	{
		zidanCurve = zidantiaozheng;
		shejikaiguan = 2;
		huandanTime = 0;
	}

	//下一关或重来
	public void resetPlayerManager ()
	{
		// Life is ten times the stored blood value: a stored 10 gives 100.
		life = PlayerPrefs.GetInt ("blood") * 10;
		gold = 0;
		gameManager.gamemanager.GetComponent<save> ().goldbaocun = false;
		gameManager.gamemanager.timeAlgorithmNamber = 0;
		gameManager.gamemanager.levelTimeMax = gameManager.gamemanager.eachlevelTime [gameManager.gamemanager.gamelevelnumberCurve];
	}

	//射击
	public void shejisuanfa ()
	{
		if (zidanCurve <= 0)
		{
			return;
		}
		zidanCurve--;
		yinxiaoManager.yinxiaomanager.shengyin [0].GetComponent<AudioSource> ().Play ();
		Ray ray = cameraManager.cameramanager.secondaryCamera.ScreenPointToRay (new Vector3 (Screen.width / 2f, Screen.height / 2f, 0));
		RaycastHit[] hits = Physics.RaycastAll (ray, 1500f);
		// Hits come back in no set order, so they are sorted by distance to make hits[0] the
		// nearest.
		System.Array.Sort (hits, (a, b) => a.distance.CompareTo (b.distance));
		if (hits.Length > 0)
		{
			jizhong (hits [0]);
		}
		if (zidanCurve <= 0)
		{
			shejikaiguan = 1;
			huandanTime = 0;
		}
	}

	//击中判定
	void jizhong (RaycastHit hit)
	{
		jizhongpanding pd = hit.collider.GetComponent<jizhongpanding> ();
		aiProperty ai = null;
		// Walks up from the hit collider's object until a parent carries aiProperty.
		for (Transform t = hit.transform; t != null && ai == null; t = t.parent)
		{
			ai = t.GetComponent<aiProperty> ();
		}
		//没打中活着的敌人留下弹痕
		if (pd == null || ai == null || ai.aiBlood <= 0)
		{
			Instantiate (EffectsManager.effectsManager.danHeng, hit.point, Quaternion.identity);
			return;
		}
		//爆头
		if (pd.jizhongId == 1)
		{
			uigameManager.uiGameManager.showbaotou ();
			ai.aiBlood = 0;
		}
		else
		{
			ai.aiBlood -= oneselfAttack;
		}
		Instantiate (EffectsManager.effectsManager.penxue, hit.point, Quaternion.identity);
		if (ai.aiBlood <= 0)
		{
			ai.aiBloodDelete (ai.gameObject, ai.zuodong1);
			//刷怪点交还
			if (ai.bossbiaozhi != 1)
			{
				// A dead ordinary enemy's spawn point goes back on the free list for reuse.
				GameObject dian = ai.GetComponent<aiMove> ().moveParent;
				dian.GetComponent<aimoveId> ().id = 2;
				movePointManager.movepointmanager.movepointobjectList.Add (dian);
				movePointManager.movepointmanager.movepointobjectBool = true;
			}
		}
	}
}
