/*
 * Lets an enemy hurt the player on a timer. While the level goal is unmet and the game is neither
 * over nor paused, the bullet mode adds up frame time. Once the time passes the interval, it rolls
 * against the current level's hit table entry. A roll of zero flashes the damage overlay and takes
 * aiATK[0] from the player's life.
 */
using UnityEngine;

public class aiBehaviour : MonoBehaviour
{


    public aiAttack aiattack;

    float attackIntervalDeltaTime;//进攻间隔时间增加值
    public float attackIntervalTime;//进攻间隔时间




    // Use this for initialization
    void Start()
    {
        if (enemyManager.enemymanager.randomHitProbability.Length != //敌人进攻命中存储的值 是否和场景数量一样
          gameManager.gamemanager.gamelevelnumberMax)
        {
            Debug.LogError("aiATK yu changjingshu bu fu");
        }

    }

    // Update is called once per frame
    void Update()
    {


        if (gameManager.gamemanager.passLevel < gameManager.gamemanager.passTermNumber[gameManager.gamemanager.gamelevelnumberCurve]
           && gameManager.gamemanager.gamestate != gameState.gameOver && gameManager.gamemanager.gamestate != gameState.gamePause)
        {
            behaviourAlgorithm();
        }
    }



    public void behaviourAlgorithm()
    {
        if (aiattack == aiAttack.aiAttack1)//敌人攻击方式 子弹
        {

            attackIntervalDeltaTime += Time.deltaTime;
            if (attackIntervalDeltaTime > attackIntervalTime)
            {

                // Integer Random.Range excludes its upper bound, so a table value of 4 gives rolls
                // 0 to 3, which is a one-in-four hit chance; a value of 1 hits on every roll.
                int hitRandomNumber = Random.Range(0, enemyManager.enemymanager.randomHitProbability[gameManager.gamemanager.gamelevelnumberCurve]);
                if (hitRandomNumber == 0)
                {

                    if (playerManager.playermanager.life > 0)
                    {
                        uishowblood.uiShowblood.showbloodAndzhendong();
                        playerManager.playermanager.life -= enemyManager.enemymanager.aiATK[0];
                    }
                    else
                    {
                        playerManager.playermanager.life = 0;
                    }


                }
                // The timer resets after every roll, hit or miss, so at most one roll happens per
                // interval.
                attackIntervalDeltaTime = 0;

            }


        }
        else if (aiattack == aiAttack.aiAttack2)//攻击方式2  寄便便
        {

        }

    }



}
