/*
 * Collects the spawn points of the current level and tracks each one's state through the id on its
 * aimoveId component. qudian gathers gameObj's children LEVEL001, LEVEL002 and so on. quzidian
 * picks the parent at gameManager's current level index and gathers its children mp01, mp02 and so
 * on, which fixedpoint appends to movepointobjectList. qudian must run before quzidian, so
 * initializeMovePointManager is the first call, and later resets only redo quzidian.
 */
using UnityEngine;
using System.Collections.Generic;

public class movePointManager : MonoBehaviour {
    //本脚本
    public static movePointManager movepointmanager;

    private GameObject[] movepointobject;
    public List<GameObject> movepointobjectList = new List<GameObject>();
    //关数父object
    public string dianname = "LEVEL";
    //点子父object里的子object的名字
    public string diannameC = "mp";

    //每个名字下面的点子GameObject
    public GameObject[] movepointobjectC;

    //快速刷新怪，减少刷新怪的时间给当前人少的时候快速刷新
    public float movepointobjectListTime;
    /// <summary>
    /// Update adds to the timer only while this is true, and clears it after one release pass.
    /// </summary>
    public bool movepointobjectBool;

    public GameObject gameObj;
    public GameObject gamemanagerobj;

    void Start()
    {
        movepointmanager = this;

       
    }

    void Update()
    {
        huifuMovepointobject();
    }

    //初始化刷怪
    public void initializeMovePointManager()
    {
        //获取当前关数的点子父object
        qudian();
        //获取
        quzidian();
        // fixedpoint appends without clearing, so a second call here would list points twice;
        // chongzhiMovePointManager clears the list first.
        fixedpoint();
    }

    //初始化movepointobjectList
    public void initialMovepointobjectList()
    {
        if (movepointobjectList != null)
        {
            movepointobjectList.Clear();
        }
    }

    //把当前关的所有刷怪点加入列表
    public void fixedpoint()
    {
        for (int i = 0; i < movepointobjectC.Length; i++)
        {
            movepointobjectList.Add(movepointobjectC[i]);
        }
    }

    //重置当前的所有刷怪点
    public void resetMovePointManager()
    {
        for (int i = 0; i < movepointobjectC.Length; i++)
        {
            movepointobjectC[i].gameObject.GetComponent<aimoveId>().id = 0;
        }
    }

    //控制是否重复得到正在隐藏刷怪点
    public void huifuMovepointobject()
    {
        if (movepointobjectList != null && movepointobjectBool == true)
        {
            movepointobjectListTime += Time.deltaTime;
            //大于刷怪间隔的时候判断movepointobjectList列表里的值如果有可用的就显示
            if (movepointobjectListTime > enemyManager.enemymanager.aiRefreshTime)
            {
                for (int i = 0; i < movepointobjectList.Count; i++)
                {
                    //在movepointobjectList内找到id=2的地方将值变为0
                    if (movepointobjectList[i].gameObject.GetComponent<aimoveId>().id == 2)
                    {
                        movepointobjectList[i].gameObject.GetComponent<aimoveId>().id = 0;
                    }
                }
                movepointobjectListTime = 0;
                movepointobjectBool = false;
            }
        }
    }

    //取到每关的上传级点子
    public void qudian()
    {
        movepointobject = new GameObject[gameObj.transform.childCount];
        for (int i = 0; i < gameObj.transform.childCount; i++)
        {
            // The children must be named in sequence: i = 0 looks for "LEVEL001". A gap leaves
            // FindChild without a match, and .gameObject then fails.
            movepointobject[i] = gameObj.transform.FindChild(dianname + string.Format("{0:D3}",1 + i)).gameObject;
        }
    }
    //取到每个id的子点子
    public void quzidian()
    {
        // The index is read from gameManager on each call, so after xiaguanLevel increments it
        // this picks up the next level's parent.
        movepointobjectC = new GameObject[movepointobject[gamemanagerobj.GetComponent<gameManager>().gamelevelnumberCurve].transform.childCount];
        for (int i = 0; i < movepointobject[gamemanagerobj.GetComponent<gameManager>().gamelevelnumberCurve].transform.childCount; i++)
        {
            //0-90 等于1-91
            movepointobjectC[i] = movepointobject[gamemanagerobj.GetComponent<gameManager>().gamelevelnumberCurve].transform.FindChild(diannameC + string.Format("{0:D2}",1 + i)).gameObject;
        }
    }
    //人数重置重置当前关的刷怪
    public void chongzhiMovePointManager()
    {
        //清空刷怪点列表
        if (movepointobjectList != null)
        {
            movepointobjectList.Clear();
        }
        //获取
        quzidian();
        fixedpoint();
    }
}
