/*
 * Drives an enemy's movement as a per-frame state machine chosen by aimovestate, with
 * aimoveStateOneAction as the current step and aimoveStateOneTime as its timer. initializeaiMove
 * reads the waypoints once from the children of moveParent, snaps the enemy to the first one and
 * takes its speed from aiProperty. Patrol modes alternate between aiming at the "kd" child of the
 * current level's camera point for about four seconds and walking to the next waypoint; fixed
 * modes only aim. dongzuob makes each animation start only once per step through dongzuoManager.
 * On death aiProperty sets the step to -2, which matches no branch and stops all movement.
 */
using UnityEngine;

public class aiMove : MonoBehaviour
{
    /// <summary>
    /// Selects which pattern moveState runs; a value with no branch there leaves the enemy idle.
    /// </summary>
    public aimoveState aimovestate;
    public float moveSpeed;
    /// <summary>
    /// Its children are the waypoints, which registration copies into moveCoord in index order.
    /// </summary>
    public GameObject moveParent;
    public Transform[] moveCoord;

    /// <summary>
    /// Name prefix of the waypoint children; registration appends a two-digit index to it.
    /// </summary>
    public string childName;
    /// <summary>
    /// weizhi[0] is where the pistol mode spawns its muzzle flash, so that mode needs at least one
    /// entry.
    /// </summary>
    public GameObject[] weizhi;

    /// <summary>
    /// Current step of the active pattern; each mode reads it its own way, and -2, set by
    /// aiProperty on death, matches no step in any mode.
    /// </summary>
    public int aimoveStateOneAction;
    /// <summary>
    /// Seconds spent in the current aiming or waiting step; compared with 4, or with 3 in the
    /// pistol mode.
    /// </summary>
    public float aimoveStateOneTime;
    public float aimoveStateThreeInt;
    /// <summary>
    /// Waypoint index that the boss mode is walking to or standing at.
    /// </summary>
    public int curveAimoveStateThreeInt;
    /// <summary>
    /// Records which animation is still to be started, so each step calls AIplay once instead of
    /// every frame; its values mean different things in each mode.
    /// </summary>
    int dongzuob;
    // Use this for initialization
    void Start()
    {

    }
    /// <summary>
    /// Start is empty, so this must be called from outside before moveState needs waypoints.
    /// registration has to run before fixedDot, which reads moveCoord[0].
    /// </summary>
    public void initializeaiMove()
    {
        registration();
        fixedDot();
        // Overrides any inspector value of moveSpeed with the enemy's aiSpeed.
        moveSpeed = gameObject.GetComponent<aiProperty>().aiSpeed;

    }

    // Update is called once per frame
    void Update()
    {
        // Only pause stops movement; a game over or a met level goal does not stop it here.
        if (gameManager.gamemanager.gamestate != gameState.gamePause)
        {
            moveState();
        }
    }
    public void registration()
    {
        // Sized from childCount and filled by name, so the children must be named prefix plus 00,
        // 01 and so on up to childCount-1, in patrol order. For example, with three children and
        // childName "p", it looks up "p00", "p01" and "p02". A name that is not found leaves a
        // null entry, which throws once its position is read.
        moveCoord = new Transform[moveParent.transform.childCount];
        for (int i = 0; i < moveParent.transform.childCount; i++)
        {
            moveCoord[i] = moveParent.transform.FindChild(childName + string.Format("{0:D2}", i));
        }
    }
    public void fixedDot()
    {
        // Puts the enemy on waypoint 0, where every patrol mode starts.
        gameObject.transform.position = moveCoord[0].position;
    }
    public void moveState()
    {

        // Patrols between waypoints 0 and 1: step 0 aims for 4 s, step 1 walks to waypoint 1, step
        // 2 aims for 4 s and step 3 walks back to 0. dongzuob holds the step whose animation is
        // still pending (0 aim, 1 walk, 2 aim, 3 walk), so each animation starts once.
        if (aimovestate == aimoveState.aimoveStateOne)//固定角度  有规律的左右运动攻击   场景1
        {
            if (aimoveStateOneAction == 0)
            {

                // Only the child model man1 turns toward the aim point; the root keeps facing its
                // last walking direction.
                transform.FindChild("man1").LookAt(cameraPointManager.camerapointmanager.cameraPointTransform[gameManager.gamemanager.gamelevelnumberCurve].FindChild("kd").position);
                aimoveStateOneTime += Time.deltaTime;
                // The timer is not cleared when leaving this step; it is reset to 0 on arrival at
                // a waypoint, so each aim lasts just over 4 s.
                if (aimoveStateOneTime > 4)
                {
                    aimoveStateOneAction = 1;
                }
                else
                {
                    if (dongzuob == 0)
                    {
                        dongzuoManager.dongzuomanager.AIplay(gameObject, "zhanlimiaozhun");
                        dongzuob = 1;
                    }
                }
            }
            else if (aimoveStateOneAction == 1)
            {
                // Puts man1 back into the root's pose before the root turns toward the waypoint,
                // so the body walks facing its path.
                transform.FindChild("man1").localPosition = new Vector3(0, 0, 0);
                transform.FindChild("man1").localRotation = Quaternion.Euler(0, 0, 0);
                transform.LookAt(moveCoord[1]);

                // Arrival counts within 1 unit. Translate moves along the local forward axis that
                // LookAt has just pointed at the waypoint. At moveSpeed 2 and 0.02 s frames, each
                // step is 0.04 units, far smaller than the arrival radius.
                if (Vector3.Distance(transform.position, moveCoord[1].position) < 1)
                {
                    aimoveStateOneTime = 0;
                    aimoveStateOneAction = 2;
                }
                else
                {
                    gameObject.transform.Translate(0, 0, moveSpeed * Time.deltaTime);
                    if (dongzuob == 1)
                    {
                        dongzuoManager.dongzuomanager.AIplay(gameObject, "zou");
                        dongzuob = 2;
                    }
                }

            }
            else if (aimoveStateOneAction == 2)
            {
                transform.FindChild("man1").LookAt(cameraPointManager.camerapointmanager.cameraPointTransform[gameManager.gamemanager.gamelevelnumberCurve].FindChild("kd").position);
                aimoveStateOneTime += Time.deltaTime;
                if (aimoveStateOneTime > 4)
                {
                    aimoveStateOneAction = 3;
                }
                else
                {
                    if (dongzuob == 2)
                    {
                        dongzuoManager.dongzuomanager.AIplay(gameObject, "zhanlimiaozhun");
                        dongzuob = 3;
                    }

                }
            }
            else if (aimoveStateOneAction == 3)
            {
                transform.FindChild("man1").localPosition = new Vector3(0, 0, 0);
                transform.FindChild("man1").localRotation = Quaternion.Euler(0, 0, 0);
                transform.LookAt(moveCoord[0]);
                if (Vector3.Distance(transform.position, moveCoord[0].position) < 1)
                {
                    aimoveStateOneTime = 0;
                    aimoveStateOneAction = 0;
                }
                else
                {
                    gameObject.transform.Translate(0, 0, moveSpeed * Time.deltaTime);
                    if (dongzuob == 3)
                    {
                        dongzuoManager.dongzuomanager.AIplay(gameObject, "zou");
                        dongzuob = 0;
                    }
                }
            }
        }
        else if (aimovestate == aimoveState.aimoveStateTwo)//固定角度  跳着走运动攻击   场景2
        {
            if (aimoveStateOneAction == 0)
            {

                // Unlike the first mode, the whole root turns toward the aim point, not just man1.
                transform.LookAt(cameraPointManager.camerapointmanager.cameraPointTransform[gameManager.gamemanager.gamelevelnumberCurve].FindChild("kd").position);
                aimoveStateOneTime += Time.deltaTime;
                if (aimoveStateOneTime > 4)
                {
                    aimoveStateOneAction = 1;
                }
                else
                {

                    if (dongzuob == 0)
                    {
                        dongzuoManager.dongzuomanager.AIplay(gameObject, "zhanlimiaozhun");
                        dongzuob = 1;
                    }
                }
            }
            else if (aimoveStateOneAction == 1)
            {
                transform.FindChild("man1").localPosition = new Vector3(0, 0, 0);
                transform.FindChild("man1").localRotation = Quaternion.Euler(0, 0, 0);
                transform.LookAt(moveCoord[1]);

                if (Vector3.Distance(transform.position, moveCoord[1].position) < 1)
                {
                    aimoveStateOneTime = 0;
                    aimoveStateOneAction = 2;
                }
                else
                {
                    gameObject.transform.Translate(0, 0, moveSpeed * Time.deltaTime);
                    if (dongzuob == 1)
                    {
                        dongzuoManager.dongzuomanager.AIplay(gameObject, "pao");//跳
                        dongzuob = 0;
                    }
                }

            }
            else if (aimoveStateOneAction == 2)
            {
                transform.LookAt(cameraPointManager.camerapointmanager.cameraPointTransform[gameManager.gamemanager.gamelevelnumberCurve].FindChild("kd").position);
                aimoveStateOneTime += Time.deltaTime;
                if (aimoveStateOneTime > 4)
                {
                    aimoveStateOneAction = 3;
                }
                else if (dongzuob == 0)
                {
                    dongzuoManager.dongzuomanager.AIplay(gameObject, "zhanlimiaozhun");
                    dongzuob = 1;

                }
            }
            else if (aimoveStateOneAction == 3)
            {
                transform.FindChild("man1").localPosition = new Vector3(0, 0, 0);
                transform.FindChild("man1").localRotation = Quaternion.Euler(0, 0, 0);
                // Step 3 is the only step that heads to waypoint 2, the far end of the route.
                transform.LookAt(moveCoord[2]);


                if (Vector3.Distance(transform.position, moveCoord[2].position) < 1)
                {
                    aimoveStateOneTime = 0;
                    aimoveStateOneAction = 4;
                }
                else
                {
                    gameObject.transform.Translate(0, 0, moveSpeed * Time.deltaTime);

                    if (dongzuob == 1)
                    {
                        dongzuoManager.dongzuomanager.AIplay(gameObject, "pao");//跳
                        dongzuob = 0;
                    }
                }
            }
            else if (aimoveStateOneAction == 4)
            {
                transform.LookAt(cameraPointManager.camerapointmanager.cameraPointTransform[gameManager.gamemanager.gamelevelnumberCurve].FindChild("kd").position);
                aimoveStateOneTime += Time.deltaTime;
                if (aimoveStateOneTime > 4)
                {
                    aimoveStateOneAction = 5;
                }
                else
                {
                    if (dongzuob == 0)
                    {
                        dongzuoManager.dongzuomanager.AIplay(gameObject, "zhanlimiaozhun");
                        dongzuob = 1;
                    }
                }
            }
            else if (aimoveStateOneAction == 5)
            {
                transform.FindChild("man1").localPosition = new Vector3(0, 0, 0);
                transform.FindChild("man1").localRotation = Quaternion.Euler(0, 0, 0);
                // Step 5 passes back through waypoint 1 on the way to waypoint 0.
                transform.LookAt(moveCoord[1]);


                if (Vector3.Distance(transform.position, moveCoord[1].position) < 1)
                {
                    aimoveStateOneTime = 0;
                    aimoveStateOneAction = 6;
                }
                else
                {
                    gameObject.transform.Translate(0, 0, moveSpeed * Time.deltaTime);
                    if (dongzuob == 1)
                    {
                        dongzuoManager.dongzuomanager.AIplay(gameObject, "pao");//跳
                        dongzuob = 0;
                    }
                }
            }
            else if (aimoveStateOneAction == 6)
            {
                transform.LookAt(cameraPointManager.camerapointmanager.cameraPointTransform[gameManager.gamemanager.gamelevelnumberCurve].FindChild("kd").position);
                aimoveStateOneTime += Time.deltaTime;
                if (aimoveStateOneTime > 4)
                {
                    aimoveStateOneAction = 7;
                }
                else
                {
                    if (dongzuob == 0)
                    {
                        dongzuoManager.dongzuomanager.AIplay(gameObject, "zhanlimiaozhun");
                        dongzuob = 1;
                    }
                }
            }
            else if (aimoveStateOneAction == 7)
            {
                transform.FindChild("man1").localPosition = new Vector3(0, 0, 0);
                transform.FindChild("man1").localRotation = Quaternion.Euler(0, 0, 0);
                transform.LookAt(moveCoord[0]);

                if (Vector3.Distance(transform.position, moveCoord[0].position) < 1)
                {
                    aimoveStateOneTime = 0;
                    aimoveStateOneAction = 0;
                }
                else
                {
                    gameObject.transform.Translate(0, 0, moveSpeed * Time.deltaTime);
                    if (dongzuob == 1)
                    {
                        dongzuoManager.dongzuomanager.AIplay(gameObject, "pao");//跳
                        dongzuob = 0;
                    }
                }
            }
        }
        else if (aimovestate == aimoveState.aimoveStateFour)//射击瞄准  动画在场景的时候是瞄准的状态  场景4
        {
            if (aimoveStateOneAction == 0 && dongzuob == 0)
            {
                transform.FindChild("man1").LookAt(cameraPointManager.camerapointmanager.cameraPointTransform[gameManager.gamemanager.gamelevelnumberCurve].FindChild("kd").position);
                dongzuoManager.dongzuomanager.AIplay(gameObject, "zhanlimiaozhun");
                dongzuob = 1;
            }
        }
        else if (aimovestate == aimoveState.aimoveStateFive)//手枪瞄准  动画在场景的时候是瞄准的状态并进行枪的射击  场景5
        {
            if (aimoveStateOneAction == 0)
            {
                transform.FindChild("man1").LookAt(cameraPointManager.camerapointmanager.cameraPointTransform[gameManager.gamemanager.gamelevelnumberCurve].FindChild("kd").position);
                dongzuoManager.dongzuomanager.AIplay(gameObject, "pamiaozhun");
                aimoveStateOneAction = 1;
            }
            else if (aimoveStateOneAction == 1)
            {
                aimoveStateOneTime += Time.deltaTime;
                if (aimoveStateOneTime > 3)
                {
                    aimoveStateOneAction = 2;
                }
                else
                {
                    // dongzuob limits the flash to one per cycle; the clone comes from the prefab
                    // on the EffectsManager instance.
                    if (dongzuob == 0)
                    {
                        //枪光
                        Instantiate(EffectsManager.effectsManager.qiangguang, weizhi[0].transform.position, Quaternion.identity);

                        dongzuob = 1;
                    }
                }
            }
            else if (aimoveStateOneAction == 2)
            {
                dongzuob = 0;
                aimoveStateOneTime = 0;
                aimoveStateOneAction = 1;
            }

        }
        else if (aimovestate == aimoveState.aimoveStateSix)//盾牌瞄准  动画在场景的时候是瞄准的状态   场景6
        {
            if (aimoveStateOneAction == 0 && dongzuob == 0)
            {
                transform.FindChild("man1").LookAt(cameraPointManager.camerapointmanager.cameraPointTransform[gameManager.gamemanager.gamelevelnumberCurve].FindChild("kd").position);
                dongzuoManager.dongzuomanager.AIplay(gameObject, "dunmiaozhun");
                dongzuob = 1;
            }
        }
        else if (aimovestate == aimoveState.aibossMoveStateOne)//aiBoss1  场景7-8-9
        {
            if (aimoveStateOneAction == 0)
            {

                transform.FindChild("man1").LookAt(cameraPointManager.camerapointmanager.cameraPointTransform[gameManager.gamemanager.gamelevelnumberCurve].FindChild("kd").position);
                aimoveStateOneTime += Time.deltaTime;
                if (aimoveStateOneTime > 4)
                {
                    // Integer Random.Range excludes its upper bound, so the first target is from 1
                    // to moveCoord.Length-1; with three waypoints that is 1 or 2, since the boss
                    // starts on 0.
                    curveAimoveStateThreeInt = Random.Range(1, moveCoord.Length);
                    aimoveStateOneTime = 0;
                    aimoveStateOneAction = 1;
                }
                else
                {
                    if (dongzuob == 0)
                    {
                        dongzuoManager.dongzuomanager.AIplay(gameObject, "zhanlisheji");
                        dongzuob = 1;
                    }
                }
            }
            else if (aimoveStateOneAction == 1)
            {
                transform.FindChild("man1").localPosition = new Vector3(0, 0, 0);
                transform.FindChild("man1").localRotation = Quaternion.Euler(0, 0, 0);
                transform.LookAt(moveCoord[curveAimoveStateThreeInt]);

                if (Vector3.Distance(transform.position, moveCoord[curveAimoveStateThreeInt].position) < 1)
                {
                    aimoveStateOneTime = 0;
                    // Cleared on arrival so that step 2 starts the standing-shoot animation again.
                    dongzuob = 0;
                    aimoveStateOneAction = 2;
                }
                else
                {
                    gameObject.transform.Translate(0, 0, moveSpeed * Time.deltaTime);
                    // dongzuob is 1 after aiming, so the walking-shoot animation starts on the
                    // first walking frame only.
                    if (dongzuob == 1)
                    {
                        dongzuoManager.dongzuomanager.AIplay(gameObject, "zousheji");
                        dongzuob = 0;
                    }
                }

            }
            else if (aimoveStateOneAction == 2)
            {
                transform.FindChild("man1").LookAt(cameraPointManager.camerapointmanager.cameraPointTransform[gameManager.gamemanager.gamelevelnumberCurve].FindChild("kd").position);
                aimoveStateOneTime += Time.deltaTime;
                if (aimoveStateOneTime > 4)
                {
                    // Picks one of the other two waypoints among 0 to 2. From 0, Random.Range(1,
                    // 3) gives 1 or 2. From 1 or 2, Random.Range(0, 2) maps 0 and 1 to the two
                    // remaining indices. An index above 2 matches no branch and stays unchanged.
                    if (curveAimoveStateThreeInt == 0)
                    {
                        int a = Random.Range(1, 3);
                        if (a == 1)
                        {
                            curveAimoveStateThreeInt = 1;
                        }
                        else if (a == 2)
                        {
                            curveAimoveStateThreeInt = 2;
                        }

                    }
                    else if (curveAimoveStateThreeInt == 1)
                    {
                        int a = Random.Range(0, 2);
                        if (a == 0)
                        {
                            curveAimoveStateThreeInt = 0;
                        }
                        else if (a == 1)
                        {
                            curveAimoveStateThreeInt = 2;
                        }

                    }
                    else if (curveAimoveStateThreeInt == 2)
                    {
                        int a = Random.Range(0, 2);
                        if (a == 0)
                        {
                            curveAimoveStateThreeInt = 0;
                        }
                        else if (a == 1)
                        {
                            curveAimoveStateThreeInt = 1;
                        }

                    }

                    // Step 1 then walks to the newly chosen target.
                    aimoveStateOneTime = 0;
                    aimoveStateOneAction = 1;
                }
                else
                {
                    if (dongzuob == 0)
                    {
                        dongzuoManager.dongzuomanager.AIplay(gameObject, "zhanlisheji");
                        dongzuob = 1;

                    }
                }
            }


        }





    }



}
