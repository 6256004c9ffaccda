/*
 * Runs the gun selection screen. qiangId (0 to 3) indexes the parallel tables shanghai, zidan,
 * jiange, jiaoju, qiangqian and qiangname. A swipe or the zuo and you buttons step qiangId, slide
 * qiangObj and refresh the stat bars and buy state through showshuxing. Buying guns and raising
 * blood both spend the gold stored in PlayerPrefs. kaishi copies the chosen gun's stats into
 * PlayerPrefs and loads changjing1, but only for a gun whose gunLock flag is 1.
 */
using UnityEngine;

public class uiqiangManager : MonoBehaviour {

	public int qiangId;			//第几个枪

	public Vector3 pointC;

	public bool jisuanb;

	public UISprite[] uishuxing;		//计算条形的血量
	public UILabel uishuxing1;

	public UILabel qiangName;

	/// <summary>
	/// These tables are read by qiangId, so each must keep at least four entries.
	/// </summary>
	public int[] shanghai = new int[]{25, 34, 60, 100}; 
	public int[] zidan = new int[]{3, 4, 5, 6};
	public float[] jiange = new float[]{7, 5, 3.5f, 1.5f};
	public int[] jiaoju = new int[]{2, 3, 4, 5};

	/// <summary>
	/// Bar fills for the three stat levels used by showshuxing.
	/// </summary>
	private float[] shuxing = new float[]{0.314f, 0.669f, 1f};
	private string[] qiangname = new string[]{"SVD", "AWM", "TAC-50", "M82"};

	public GameObject qiangObj;

	public int[] qiangqian = new int[]{0, 2000, 5000, 10000};
	public GameObject[] showbuy;

	public UILabel gold;

	public UISprite xueliang;
	/// <summary>
	/// Indexed by the saved blood level, 0 to 12, and shengji keeps the level within that range.
	/// </summary>
	private float[] xueliangzhi = new float[]{0,0.06f,0.16f,0.24f,0.33f,0.41f,0.51f,0.59f,0.66f,0.75f,0.84f,0.92f,1};
	
	public int shengjigold = 1000;

	public AudioSource AudioSourceObj;

	public UIPlaySound[] shengyin;

	void Start () {
		qiangId = 0;
		showshuxing();
		guankai();
	}
	

	void Update () {
		qiangmove();
		showgold();
		showxueliang();
	}
	
	public void kaishi()
	{
		// A locked gun does nothing. For an unlocked gun, its stats are saved under fixed keys
		// before changjing1 loads.
		if(PlayerPrefs.GetInt("gunLock" + qiangId) == 1)
		{
			PlayerPrefs.SetInt("gunId", qiangId);
			PlayerPrefs.SetInt("shanghai", shanghai[qiangId]);
			PlayerPrefs.SetInt("zidan", zidan[qiangId]);
			PlayerPrefs.SetFloat("jiange", jiange[qiangId]);
			PlayerPrefs.SetInt("jiaoju", jiaoju[qiangId]);
			Application.LoadLevel("changjing1");
		}
	}

	public void back()
	{
		Application.LoadLevel("xuanzetu");
	}

	public void qiangmove()
	{
		// Swipe input is read only on Android.
		if(Application.platform == RuntimePlatform.Android)
		{
		if(Input.touchCount >= 1)
		{
		if(Input.GetTouch(0).phase == TouchPhase.Began)
			{
				pointC.x = Input.GetTouch(0).position.x;
				pointC.y = Input.GetTouch(0).position.y;
				// jisuanb marks the touch as able to step once; it is cleared after a step or when
				// the touch ends.
				jisuanb = true;
			}
			else if(Input.GetTouch(0).phase == TouchPhase.Ended)
			{
				jisuanb = false;
			}
		}

		if(jisuanb == true && Input.touchCount >= 1)
		{
		// Dragging right by more than 100 pixels from pointC steps to the previous gun, and
		// dragging left steps to the next. pointC.x then moves to the finger and jisuanb is
		// cleared, so one touch steps only once.
		if(Input.GetTouch(0).position.x - pointC.x > 100f)
		{
			pointC.x = Input.GetTouch(0).position.x;
			qiangId--;
			// At either end the index is clamped back and the display is not refreshed; for
			// example, swiping right with qiangId 0 leaves it at 0.
			if(qiangId <= -1)
			{
				qiangId = 0;
			}
			else
			{
				showshuxing();
				moveqiang();
			}
			jisuanb = false;
		}

		if(pointC.x - Input.GetTouch(0).position.x > 100f)
		{
			pointC.x = Input.GetTouch(0).position.x;
			qiangId++;
			if(qiangId >= 4)
			{
				qiangId = 3;
			}
			else
			{
				showshuxing();
				moveqiang();
			}
			jisuanb = false;
		}

	}
	}
	}

	/// <summary>
	/// zuo and you are the button versions of the swipe steps, with the same clamping.
	/// </summary>
	public void zuo()
	{
		qiangId--;
		if(qiangId <= -1)
		{
			qiangId = 0;
		}
		else
		{
			showshuxing();
			moveqiang();
		}
	}

	public void you()
	{
		qiangId++;
		if(qiangId >= 4)
		{
			qiangId = 3;
		}
		else
		{
			showshuxing();
			moveqiang();
		}
	}

	public void showshuxing()
	{
		// Each gun sets its four bars to shuxing levels; for example, gun 2 gives bar 0 the full
		// level and bar 3 the lowest.
		switch (qiangId){
			case 0:
			uishuxing[0].fillAmount = shuxing[0];
			uishuxing[1].fillAmount = shuxing[0];
			uishuxing[2].fillAmount = shuxing[0];
			uishuxing[3].fillAmount = shuxing[0];
			showBuy(PlayerPrefs.GetInt("gunLock0"));
			break;
			case 1:
			uishuxing[0].fillAmount = shuxing[0];
			uishuxing[1].fillAmount = shuxing[1];
			uishuxing[2].fillAmount = shuxing[0];
			uishuxing[3].fillAmount = shuxing[1];
			showBuy(PlayerPrefs.GetInt("gunLock1"));
			break;
			case 2:
			uishuxing[0].fillAmount = shuxing[2];
			uishuxing[1].fillAmount = shuxing[1];
			uishuxing[2].fillAmount = shuxing[1];
			uishuxing[3].fillAmount = shuxing[0];
			showBuy(PlayerPrefs.GetInt("gunLock2"));
			break;
			case 3:
			uishuxing[0].fillAmount = shuxing[2];
			uishuxing[1].fillAmount = shuxing[2];
			uishuxing[2].fillAmount = shuxing[2];
			uishuxing[3].fillAmount = shuxing[2];
			showBuy(PlayerPrefs.GetInt("gunLock3"));
			break;
		}
		uishuxing1.text = qiangqian[qiangId] + "";
		qiangName.text = qiangname[qiangId];
	}

	public void moveqiang()
	{
		// Slides the strip so that gun n sits at x = -460n over 0.5 seconds; for example, gun 2
		// goes to -920.
		TweenPosition.Begin (qiangObj.gameObject, 0.5f, new Vector3(-qiangId*460, 0, 0));
	}

	public void showBuy(int i)
	{
		// A lock value of 0 shows showbuy[0] and a value of 1 shows showbuy[1]; other values
		// change neither.
		if(i == 0)
		{
			showbuy[0].SetActive(true);
			showbuy[1].SetActive(false);
		}
		else if(i == 1)
		{
			showbuy[0].SetActive(false);
			showbuy[1].SetActive(true);
		}
	}

	public void buy()
	{
		// Gun 0 has no case, so buy does nothing for it.
		switch (qiangId){
			case 1:
			chongfubuy();
			break;
			case 2:
			chongfubuy();
			break;
			case 3:
			chongfubuy();
			break;
		}
	}

	public void chongfubuy()
	{
		// Gold must be strictly above the price, so a player with 5000 gold cannot buy the 5000
		// gun.
		if(PlayerPrefs.GetInt("gold") > qiangqian[qiangId])
		{
			PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") - qiangqian[qiangId]);
			showbuy[0].SetActive(false);
			showbuy[1].SetActive(true);
			// This flag is the one that kaishi and showshuxing check.
			PlayerPrefs.SetInt("gunLock" + qiangId, 1);
		}
	}


	public void showgold()
	{
		gold.text = string.Empty + PlayerPrefs.GetInt("gold");
	}

	public void showxueliang()
	{
		xueliang.fillAmount = xueliangzhi[PlayerPrefs.GetInt("blood")];
	}

	public void shengji()
	{
		int b = PlayerPrefs.GetInt("blood");
		// Each level costs shengjigold and needs gold strictly above it, and b < 12 stops at index
		// 12 of xueliangzhi. For example, b 11 with 1500 gold becomes b 12 with 500 gold.
		if(b < 12 && PlayerPrefs.GetInt("gold") > shengjigold)
		{
			PlayerPrefs.SetInt("gold", PlayerPrefs.GetInt("gold") - shengjigold);
			PlayerPrefs.SetInt("blood", b + 1);
		}


	}

	public void guankai()
	{
		// A sound value of 0, which is also the default for a missing key, sets the UI sounds to
		// 0.7 and the AudioSource to full volume. A value of 1 mutes both.
		if(PlayerPrefs.GetInt("sound") == 0)
		{
			for(int i = 0; i < shengyin.Length; i++)
			{
				shengyin[i].volume = 0.7f;
			}
			AudioSourceObj.volume = 1f;
		}
		else if(PlayerPrefs.GetInt("sound") == 1)
		{
			for(int i = 0; i < shengyin.Length; i++)
			{
				shengyin[i].volume = 0f;
			}
			AudioSourceObj.volume = 0f;
		}
	}
}
