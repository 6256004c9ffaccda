/*
 * Plays the game's sounds according to the saved mute setting and the current game state. Start
 * registers the static instance, applies the mute setting, then loads the gun clip picked by the
 * saved gun id. Each frame, the random ambient shot on source 4 runs only in either sniper mode
 * and is stopped otherwise. Source 2 is silenced on game over or level switch, or with sound off.
 */
using UnityEngine;

public class yinxiaoManager : MonoBehaviour {
public static  yinxiaoManager yinxiaomanager;
public GameObject[] shengyin;
public UIPlaySound[] uips;
public AudioClip[] AudioClipObj;
private float  qiangtime  = 0.0f;
/// <summary>
/// Seconds to wait before the next ambient shot: the first comes after 3 seconds, later ones after
/// the random wait set in qiangshengyin.
/// </summary>
private int suijitime = 3;
	// Use this for initialization
	void Start () {
	yinxiaomanager = this;
	shengyinkaiguan ();
	qiangsheng();
	}
	
	// Update is called once per frame
	void Update () {

	if(gameManager.gamemanager.gamestate==gameState.sniperModeClose||gameManager.gamemanager.gamestate==gameState.sniperModeOpen)
	{
	qiangshengyin ();
	}
	else
		shengyin[4].GetComponent<AudioSource> ().Stop ();
		
		if (gameManager.gamemanager.gamestate == gameState.gameOver || gameManager.gamemanager.gamestate == gameState.gameSwitchNextLevel || PlayerPrefs.GetInt ("sound") == 1)
				shengyin [2].GetComponent<AudioSource> ().volume = 0;
		else
				shengyin [2].GetComponent<AudioSource> ().volume = 1;
	}


public void qiangsheng(){
// The saved gunId indexes AudioClipObj directly, so every gun id needs a clip at that position.
shengyin [0].GetComponent<AudioSource> ().clip = AudioClipObj [PlayerPrefs.GetInt ("gunId")];	
}

public void shengyinkaiguan(){
// A sound value of 0 sets UI clicks to 0.7 and every source to full volume except the ambient shot
// at 0.3. A value of 1 mutes them all. Any other value leaves volumes as they are.
if(PlayerPrefs.GetInt("sound")==0)
{
for(int i=0;i<uips.Length;i++)
		uips[i].volume=0.7f;


	for(int j=0;j<shengyin.Length;j++)
	{
	if(j==4)
		shengyin[j].GetComponent<AudioSource>().volume=0.3f;
	else
		shengyin[j].GetComponent<AudioSource>().volume=1;
	}
}
else
if(PlayerPrefs.GetInt("sound")==1)
{
	for(int i=0;i<uips.Length;i++)
		uips[i].volume=0;

	
	for(int j=0;j<shengyin.Length;j++)
	{
	shengyin[j].GetComponent<AudioSource>().volume=0;
	}

	}
}



public void qiangshengyin(){
		qiangtime += Time.deltaTime;
		if (qiangtime > suijitime) {
			// Integer Random.Range excludes its max, so each later wait is 12 to 20 seconds.
			suijitime = Random.Range (12, 21);
			shengyin [4].GetComponent<AudioSource> ().Play ();
			qiangtime = 0;
		}
	}
	
	public void kaijing(){	
	shengyin[5].GetComponent<AudioSource>().Play();
	}
}
