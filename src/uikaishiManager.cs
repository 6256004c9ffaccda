/*
 * Handles the start menu: scene loads, calls into Adunion4Unity, a quit confirmation, and a sound
 * toggle saved in PlayerPrefs. Awake makes its Adunion4Unity calls, then Start applies the saved
 * sound setting through kaiguan. Both sound buttons store the new value and then apply it again.
 */
using UnityEngine;

public class uikaishiManager : MonoBehaviour {

	public GameObject[] shengyin;		//0是关闭，１是打开

	public GameObject[] yincang;		//点击确认退出出现的那两个标签
	public GameObject yincang1;

	public AudioSource shengyinObj;
	public UIPlaySound[] shengyinObj1;


	void Awake(){
		Adunion4Unity.Instance.showInterstitialAd("gamestart");
		Adunion4Unity.Instance.showBannerAd(7);
		}

	void Start () {
		kaiguan();
	}
	

	void Update () {
	
	}

	public void gift()
	{
		Adunion4Unity.Instance.showInterstitialAd("gamegift");
	}

	public void moreGame()
	{
		Adunion4Unity.Instance.linkTo("moregame");
	}

	public void kaishigame()
	{
		Application.LoadLevel("xuanzetu");
	}

	public void paihang()
	{
		Application.LoadLevel("panghang");

	}

	public void dafen()
	{
		Adunion4Unity.Instance.linkTo("gamescore");
	}

	public void tuichu()
	{
		Adunion4Unity.Instance.destroy();
		Application.Quit();
	}

	public void quit()
	{
		Adunion4Unity.Instance.showInterstitialAd("gameexit");
		// Opening the confirmation hides the yincang objects and shows yincang1, and quxiao
		// reverses this.
		showanniu (false, true);
	}
	

	public void quxiao()
	{
		showanniu (true, false);

	}


	public void shenyinguan()
	{
		// A stored 1 means muted. A stored 0, which is also what GetInt returns for a missing key,
		// means sound on.
		PlayerPrefs.SetInt("sound", 1);
		kaiguan();
	}

	public void shengyinkai()
	{
		PlayerPrefs.SetInt("sound", 0);
		kaiguan();
	}

	public void showanniu(bool q, bool h)
	{
		for(int i=0; i<yincang.Length; i++){
			yincang[i].SetActive(q);
		}
		yincang1.SetActive(h);
	}

	public void kaiguan()
	{
		if(PlayerPrefs.GetInt("sound") == 1)
		{
			for(int i = 0; i < shengyinObj1.Length; i++)
			{
				shengyinObj1[i].volume = 0;
			}
			shengyinObj.volume = 0;
			shengyin[0].SetActive(true);
			shengyin[1].SetActive(false);
		}
		else if(PlayerPrefs.GetInt("sound") == 0)
		{
			for(int i = 0; i < shengyinObj1.Length; i++)
			{
				shengyinObj1[i].volume = 0.7f;
			}

			shengyinObj.volume = 1;	
			shengyin[0].SetActive(false);
			shengyin[1].SetActive(true);
		}
	}
}
