/*
 * Holds an enemy's stats and handles its death. jisuanAiBloodDelete stops the enemy's aiMove by
 * setting its step to -2 and plays the given death animation. It then lowers the scene's enemy
 * count, counts the kill toward the level goal and pays coins. The flag it sets makes siwang
 * destroy siwangwuti one second after the zuodong1 clip's length has passed.
 */
using UnityEngine;

public class aiProperty : MonoBehaviour
{
    public int aiBlood;//敌人血量
    public float aiSpeed;//敌人速度
    public int bossbiaozhi;
    bool kaiguanJiSuanAiBloodDelete;
    public int fenzhiInt;

    public GameObject siwangwuti;
    public string zuodong1;
    bool siwangbool;
    float siwangTime;
    // Use this for initialization
    void Start()
    {

    }



    // Update is called once per frame
    void Update()
    {
        siwang();
    }
    public void aiBloodDelete(GameObject obj, string zuodong)
    {
        jisuanAiBloodDelete(obj, zuodong);
    }
    public void jisuanAiBloodDelete(GameObject obj, string zuodong)
    {

        // A second call on a dying enemy returns at once, so each kill counts once.
        if (!kaiguanJiSuanAiBloodDelete)
        {
            obj.GetComponent<aiMove>().aimoveStateOneAction = -2;

            dongzuoManager.dongzuomanager.AIplay(obj, zuodong);
            kaiguanJiSuanAiBloodDelete = true;
        }
        else
        {
            return;
        }

        // Clamps the count so it never goes below 0.
        if (enemyManager.enemymanager.sceneAiNumber <= 0)
        {
            enemyManager.enemymanager.sceneAiNumber = 0;

        }
        else
        {

            enemyManager.enemymanager.sceneAiNumber--;
        }

        // On level indices 9, 19 and 29, only an enemy with bossbiaozhi 1 counts toward passLevel;
        // on every other level, each kill counts.
        if (gameManager.gamemanager.gamelevelnumberCurve == 9
            || gameManager.gamemanager.gamelevelnumberCurve == 19
            || gameManager.gamemanager.gamelevelnumberCurve == 29)
        {
            if (bossbiaozhi == 1)
            {
                gameManager.gamemanager.passLevel++;

            }
        }
        else
        {
            gameManager.gamemanager.passLevel++;

        }

        // fenzhiInt 0 pays 5 gold and takes 2 from timeAlgorithmNamber, and 10 pays 100 gold. Both
        // then set it to -1, so repeated calls pay nothing more.
        if (fenzhiInt == 0)
        {
            playerManager.playermanager.gold += 5;
            gameManager.gamemanager.timeAlgorithmNamber -= 2;
            fenzhiInt = -1;
        }
        else if (fenzhiInt == 10)
        {
            playerManager.playermanager.gold += 100;
            fenzhiInt = -1;
        }
        siwangbool = true;
    }
    public void siwang()
    {
        if (siwangbool)
        {
            siwangTime += Time.deltaTime;
            // Example: with a 2.5 s zuodong1 clip, siwangwuti is destroyed once siwangTime passes
            // 3.5.
            if (siwangTime > siwangwuti.transform.FindChild("man1").GetComponent<Animation>()[zuodong1].clip.length + 1)
            {
                Destroy(siwangwuti);
            }
        }
    }
}
