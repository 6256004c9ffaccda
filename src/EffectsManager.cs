/*
 * Every frame, reads the current level index from the game manager and shows one of two fire
 * effects: huodui for levels 10 to 19, huoshao for levels 0 to 9, and neither for any other level.
 * Start publishes the instance in a static field, through which aiMove reaches the qiangguang
 * prefab.
 */
using UnityEngine;

public class EffectsManager : MonoBehaviour
{
    public static EffectsManager effectsManager;
    public GameObject penxue;
    public GameObject danHeng;
    public GameObject qiangguang;
    public GameObject huodui;
    public GameObject huoshao;

    int gamelevelc;
    // Use this for initialization
    void Start()
    {
        // Assigned in Start, so another script that reads the static field in its own Awake still
        // gets null.
        effectsManager = this;
    }

    // Update is called once per frame
    void Update()
    {
        huo();
    }

    public void huo()
    {
        gamelevelc = gameManager.gamemanager.gamelevelnumberCurve;
        // Example: index 12 shows huodui and hides huoshao, while index 25 reaches the last branch
        // and hides both.
        if (gamelevelc == 10 || gamelevelc == 11 || gamelevelc == 12 || gamelevelc == 13 || gamelevelc == 14
            || gamelevelc == 15 || gamelevelc == 16 || gamelevelc == 17 || gamelevelc == 18 || gamelevelc == 19)
        {
            huodui.SetActive(true);
            huoshao.SetActive(false);
        }
        else if (gamelevelc == 0 || gamelevelc == 1 || gamelevelc == 2 || gamelevelc == 3 || gamelevelc == 4
           || gamelevelc == 5 || gamelevelc == 6 || gamelevelc == 7 || gamelevelc == 8 || gamelevelc == 9)
        {
            huodui.SetActive(false);
            huoshao.SetActive(true);
        }
        else
        {
            huodui.SetActive(false);
            huoshao.SetActive(false);
        }
    }
}
