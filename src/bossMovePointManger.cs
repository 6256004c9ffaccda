/*
 * Gathers boss move points from the children of this object and publishes them through a static
 * instance and a list. bossqudian collects the direct children, bossquzidian picks the chapter
 * child for the current level and collects its numbered children, and bossfixedpoint copies those
 * into the list that enemyManager draws from.
 */
using UnityEngine;
using System.Collections.Generic;
//获取所有移动点node关卡
public class bossMovePointManger : MonoBehaviour
{

		public static bossMovePointManger bossmovepointmanager;

		private GameObject[] bossmovepointobject;
		GameObject bossgameObj;
		public string bossdianname="showlevel";
		public string bossdiannameC="bossmove";
		//全部移动点挂节点父物体
		public GameObject[] bossmovepointobjectC;
		public List<GameObject> bossmovepointobjectList=new List<GameObject>();
	    void Start()
		{
				bossmovepointmanager=this;
				bossgameObj = gameObject;
initializeMovePointManager();
		}

		void Update()
		{

		}

		/// <summary>
		/// 初始化移动管理器
		/// </summary>
		public void initializeMovePointManager()
		{
				bossqudian();
				if (gameManager.gamemanager.gamelevelnumberCurve == 9) {
						bossquzidian(0);
				} else if (gameManager.gamemanager.gamelevelnumberCurve == 19) {
						bossquzidian(1);
				} else if (gameManager.gamemanager.gamelevelnumberCurve == 29) {
						bossquzidian(2);
				}
				bossfixedpoint();
		}

	public void bossfixedpoint()
	{
		// The list is emptied first, so it holds only the current chapter's points.
		bossmovepointobjectList.Clear();
		for (int i = 0; i <  bossmovepointobjectC.Length; i++) {
				bossmovepointobjectList.Add(bossmovepointobjectC[i]);
		}

	}

		public void bossqudian()
		{
				bossmovepointobject = new GameObject[bossgameObj.transform.childCount];
				for (int i = 0; i < bossgameObj.transform.childCount; i++) {
						// Children are found by name: with the default prefix, slot i holds the
						// child named showlevel plus i+1 in two digits, so every such name must
						// exist.
						bossmovepointobject [i] = bossgameObj.transform.FindChild (bossdianname + string.Format ("{0:D2}", 1 + i)).gameObject;
				}
		}

		public void bossquzidian(int levelid)
		{
				// bossqudian must run first; level 19, for example, passes 1 and gathers
				// bossmove01, bossmove02 and so on under the second chapter child.
				bossmovepointobjectC = new GameObject[bossmovepointobject [levelid].transform.childCount];
				for (int i = 0; i < bossmovepointobject [levelid].transform.childCount; i++) {
						bossmovepointobjectC [i] = bossmovepointobject [levelid].transform.FindChild (bossdiannameC + string.Format ("{0:D2}", 1 + i)).gameObject;
				}
		}


}
