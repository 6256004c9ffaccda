/*
 * Shows the four strings saved under score1 to score4 in PlayerPrefs on four labels when the scene
 * starts, and back returns to kaishiGame.
 */
using UnityEngine;

public class uipahangManager : MonoBehaviour {

	public UILabel[] uipaihang;

	void Start () {
		paiming();
	}
	

	void Update () {
	
	}

	public void back()
	{
		Application.LoadLevel("kaishiGame");
	}

	public void paiming()
	{
		uipaihang[0].text = PlayerPrefs.GetString("score1");
		uipaihang[1].text = PlayerPrefs.GetString("score2");
		uipaihang[2].text = PlayerPrefs.GetString("score3");
		uipaihang[3].text = PlayerPrefs.GetString("score4");
	}
}
