/*
 * Rewrites four pause-screen labels every frame from the game and player manager singletons:
 * passed level, pass count for the current curve, lives and falls.
 */
using UnityEngine;

public class uizanting : MonoBehaviour
{
public UILabel[] szanting;

void Start ()
{
}

void  Update (){
showzanting ();
}

public  void showzanting ()
{
szanting [0].text = "" + gameManager.gamemanager.passLevel;
szanting [1].text = "" + gameManager.gamemanager.passTermNumber [gameManager.gamemanager.gamelevelnumberCurve];
szanting [2].text = "" + playerManager.playermanager.life;
szanting [3].text = "" + gameManager.gamemanager.levelFall;
}




}
