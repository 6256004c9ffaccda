/*
 * Each frame, shows baizhiObj while the game state is sniperModeClose and hides it in every other
 * state.
 */
using UnityEngine;

public class baizhi : MonoBehaviour
{
    public GameObject baizhiObj;


    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        show();
    }

    public void show()
    {
        if (gameManager.gamemanager.gamestate == gameState.sniperModeClose)
        {
            baizhiObj.SetActive(true);
        }
        else
        {
            baizhiObj.SetActive(false);
        }
    }
}
