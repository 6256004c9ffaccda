/*
 * Runs the level select screen. propId (0 to 2) picks one of three maps, which movePropObj slides
 * into view. curveId (0 or 1) picks one of two xuanguan positions and is stepped by vertical
 * swipes. Each dowmLevelN handler stores a level index under levelname and shows its highlight
 * through chongfudowmLevel, but most act only when curveId matches their position. jinruguanka
 * opens the gun screen only when the chosen level's levelLock flag is 1.
 */
using UnityEngine;

public class uixuanguanManager : MonoBehaviour {
	public GameObject[] scaleProp;
	public int propId;
	public Vector3 oldLocalm;
	public bool teachedm;
	public GameObject ditu;

	public GameObject xuanguan;
	public Vector3 curveVec;
	public bool curveB;
	public int curveId;
	public Vector3 vec3;

	public UILabel[] shuoming;

	public AudioSource sound;
	public UIPlaySound[] uisound;

	void Start () {
		dowmLevel1();
		shengyinkaiguan();
	}
	

	void Update () {
		xuanguanmove();
		if(Input.GetKeyDown(KeyCode.Home))
		{
			Application.Quit();
		}
	}

	public void shangtu()
	{
		propId--;
		// propId is clamped at 0 here and at 2 in xiatu, and a clamped press leaves the display
		// untouched.
		if(propId <= -1)
		{
			propId = 0;
		}
		else
		{
			// The order is: show the new scaleProp, slide the maps, then reset the level choice
			// for that map.
			qiehuanguan();
			movePropObj();
			chushixuanzekuang();
		}
	}
	
	public void xiatu()
	{
		propId++;
		if(propId >= 3)
		{
			propId = 2;
		}
		else
		{
			qiehuanguan();
			movePropObj();
			chushixuanzekuang();
		}
	}

	public void back()
	{
		Application.LoadLevel("kaishiGame");
	}

	public void jinruguanka()
	{
		// levelname is padded to two digits, so index 5 checks levelLock05 and index 12 checks
		// levelLock12.
		if(PlayerPrefs.GetInt ("levelLock" + (string.Format("{0:D2}", PlayerPrefs.GetInt("levelname")))) == 1)
		{
			Application.LoadLevel("xuanzeqiang");
		}
	}

	public void movePropObj()
	{
		// Map n sits at x = -434n; for example, map 2 goes to -868.
		TweenPosition.Begin (ditu.gameObject, 0.3f, new Vector3(-propId*434, 0, 0));
	}

	public void qiehuanguan()
	{
		for(int i = 0; i < scaleProp.Length; i++)
		{
			if(i == propId)
			{
				scaleProp[i].gameObject.SetActive(true);
			}
			else
			{
				scaleProp[i].gameObject.SetActive(false);
			}
		}
	}

	public void chushixuanzekuang()
	{
		// curveId is zeroed first because dowmLevel1, 11 and 21 act only when it is 0, and the
		// tween below then returns xuanguan to y = 0.
		curveId = 0;
		switch (propId){
		case 0:
			dowmLevel1();
			break;
		case 1:
			dowmLevel11();
			break;
		case 2:
			dowmLevel21();
			break;
		}

		showshuoming(propId);

		TweenPosition.Begin (xuanguan.gameObject, 0.3f, new Vector3(0, curveId*178, 0));
	}

	public void xuanguanmove()
	{
		// Android uses touch 0 and the Windows editor uses the left mouse button. Both step
		// curveId once per press when the pointer moves more than 100 pixels vertically.
		if(Application.platform == RuntimePlatform.Android)
		{
		if(Input.touchCount >= 1)
		{
		if(Input.GetTouch(0).phase == TouchPhase.Began)
			{
				curveVec.x = Input.GetTouch(0).position.x;
				curveVec.y = Input.GetTouch(0).position.y;
				curveB = true;
			}
			else if(Input.GetTouch(0).phase == TouchPhase.Ended)
			{
				curveB = false;
			}
		}
		
		if(curveB == true && Input.touchCount >= 1)
		{
			// Upward movement raises curveId to at most 1 and downward movement lowers it to at
			// least 0; a clamped step does not tween.
			if(Input.GetTouch(0).position.y - curveVec.y > 100f)
		{
			curveVec.y = Input.GetTouch(0).position.y;
			curveId++;
			if(curveId >= 2)
			{
				curveId = 1;
			}
			else
			{
				moveCurveObj();
			}
			curveB =  false;
		}
		
			if(curveVec.y - Input.GetTouch(0).position.y > 100f)
		{
			curveVec.y = Input.GetTouch(0).position.y;
			curveId--;
			if(curveId <= -1)
			{
				curveId = 0;
			}
			else
			{
				moveCurveObj();
			}
				curveB =  false;
		}
		}
		}
		
		else if(Application.platform == RuntimePlatform.WindowsEditor)
		{
			if(Input.GetMouseButtonDown(0))
			{
				vec3.y = Input.mousePosition.y;		
				curveB = true;
			}
			else if(Input.GetMouseButtonUp(0))
			{
				curveB = false;
			}
			
			
			if(curveB == true)
			{
				if(Input.mousePosition.y - vec3.y > 100f)
				{
					vec3.y = Input.mousePosition.y;
					curveId++;
					if(curveId >= 2)
					{
						curveId = 1;
					}
					else
					{
						moveCurveObj();
					}
					curveB =  false;
				}
				
				if(vec3.y - Input.mousePosition.y > 100f)
				{
					vec3.y = Input.mousePosition.y;
					curveId--;
					if(curveId <= -1)
					{
						curveId = 0;
					}
					else
					{
						moveCurveObj();
					}
					curveB =  false;
				}
			}
		}
	}

	public void moveCurveObj()
	{
		// Position n sits at y = 178n.
		TweenPosition.Begin (xuanguan.gameObject, 0.3f, new Vector3(0, curveId*178, 0));
	}

	public void chongzhi()
	{
		// Hides every highlight in the uixuankuang component on xuanguan so that only the newly
		// chosen one is shown.
		int j = xuanguan.GetComponent<uixuankuang>().midtoneSprite.Length;
		for(int i = 0; i < j; i++)
		{
			xuanguan.GetComponent<uixuankuang>().midtoneSprite[i].gameObject.SetActive(false);
		}

	}

	/// <summary>
	/// Handlers 1 to 4, 11 to 14 and 21 to 24 respond only while curveId is 0. Handlers 7 to 10, 17
	/// to 20 and 27 to 30 respond only while it is 1. Handlers 5, 6, 15, 16, 25 and 26 respond at
	/// any time.
	/// </summary>
	public void dowmLevel1()
	{
		if(curveId == 0)
		{
		chongfudowmLevel(0, 0);
		}
	}

	public void dowmLevel2()
	{
		if(curveId == 0)
		{
		chongfudowmLevel(1, 1);
		}
	}

	public void dowmLevel3()
	{
		if(curveId == 0)
		{
		chongfudowmLevel(2, 2);
		}
	}

	public void dowmLevel4()
	{
		if(curveId == 0)
		{
		chongfudowmLevel(3, 3);
		}
	}

	public void dowmLevel5()
	{
		chongfudowmLevel(4, 4);
	}

	public void dowmLevel6()
	{
		chongfudowmLevel(5, 5);
	}

	public void dowmLevel7()
	{
		if(curveId == 1)
		{
		chongfudowmLevel(6, 6);
		}
	}

	public void dowmLevel8()
	{
		if(curveId == 1)
		{
		chongfudowmLevel(7, 7);
		}
	}

	public void dowmLevel9()
	{
		if(curveId == 1)
		{
		chongfudowmLevel(8, 8);
		}
	}

	public void dowmLevel10()
	{
		if(curveId == 1)
		{
		chongfudowmLevel(9, 9);
		}
	}

	public void dowmLevel11()
	{
		if(curveId == 0)
		{
		chongfudowmLevel(10, 10);
		}
	}

	public void dowmLevel12()
	{
		if(curveId == 0)
		{
		chongfudowmLevel(11, 11);
		}
	}

	public void dowmLevel13()
	{
		if(curveId == 0)
		{
		chongfudowmLevel(12, 12);
		}
	}

	public void dowmLevel14()
	{
		if(curveId == 0)
		{
		chongfudowmLevel(13, 13);
		}
	}

	public void dowmLevel15()
	{
		chongfudowmLevel(14, 14);
	}

	public void dowmLevel16()
	{
		chongfudowmLevel(15, 15);
	}

	public void dowmLevel17()
	{
		if(curveId == 1)
		{
		chongfudowmLevel(16, 16);
		}
	}

	public void dowmLevel18()
	{
		if(curveId == 1)
		{
		chongfudowmLevel(17, 17);
		}
	}

	public void dowmLevel19()
	{
		if(curveId == 1)
		{
		chongfudowmLevel(18, 18);
		}
	}

	public void dowmLevel20()
	{
		if(curveId == 1)
		{
		chongfudowmLevel(19, 19);
		}
	}

	public void dowmLevel21()
	{
		if(curveId == 0)
		{
		chongfudowmLevel(20, 20);
		}
	}

	public void dowmLevel22()
	{
		if(curveId == 0)
		{
		chongfudowmLevel(21, 21);
		}
	}

	public void dowmLevel23()
	{
		if(curveId == 0)
		{
		chongfudowmLevel(22, 22);
		}
	}

	public void dowmLevel24()
	{
		if(curveId == 0)
		{
		chongfudowmLevel(23, 23);
		}
	}

	public void dowmLevel25()
	{
		chongfudowmLevel(24, 24);
	}

	public void dowmLevel26()
	{
		chongfudowmLevel(25, 25);
	}

	public void dowmLevel27()
	{
		if(curveId == 1)
		{
		chongfudowmLevel(26, 26);
		}
	}

	public void dowmLevel28()
	{
		if(curveId == 1)
		{
		chongfudowmLevel(27, 27);
		}
	}

	public void dowmLevel29()
	{
		if(curveId == 1)
		{
		chongfudowmLevel(28, 28);
		}
	}

	public void dowmLevel30()
	{
		if(curveId == 1)
		{
		chongfudowmLevel(29, 29);
		}
	}

	public void chongfudowmLevel(int i, int j)
	{
		// Clearing first keeps a single highlight. i becomes levelname for jinruguanka, j picks
		// the midtoneSprite to show, and every caller passes the same value for both.
		chongzhi();
		PlayerPrefs.SetInt("levelname", i);
		xuanguan.GetComponent<uixuankuang>().midtoneSprite[j].gameObject.SetActive(true);
	}

	public void showshuoming(int a)
	{
		// This is the same one-of-many display as qiehuanguan, keyed by map index.
		for(int i = 0; i < shuoming.Length; i++)
		{
			if(i == a)
			{
				shuoming[i].gameObject.SetActive(true);
			}
			else
			{
				shuoming[i].gameObject.SetActive(false);
			}
		}
	}

	public void shengyinkaiguan()
	{
		// Uses the same sound rule as the other menus: 0, or a missing key, plays sound, and 1
		// mutes.
		if(PlayerPrefs.GetInt("sound") == 0)
		{
			for(int i = 0; i < uisound.Length; i++)
			{
				uisound[i].volume = 0.7f;
			}
			sound.volume = 1;
		}
		else if(PlayerPrefs.GetInt("sound") == 1)
		{
			for(int i = 0; i < uisound.Length; i++)
			{
				uisound[i].volume = 0;
			}
			sound.volume = 0;
		}
	}
}
