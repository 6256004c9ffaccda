/*
 * Seeds PlayerPrefs with default player data on the first run. Awake writes the defaults only when
 * score1 reads back empty. Because initialDataAccessArrangement stores score1 as "0", later runs
 * skip the reset and keep saved progress.
 */
using UnityEngine;

//创建玩家数据
public class data : MonoBehaviour
{
		void Awake()
		{
				if (PlayerPrefs.GetString("score1") == string.Empty)
				{
						initialDataAccessArrangement();
				}

		}

		/// <summary>
		/// 初始化数据
		/// </summary>
		public void initialDataAccessArrangement()
		{

				// Gold and levelname start at 0, and blood starts at 6.
				PlayerPrefs.SetInt("gold", 0);
				PlayerPrefs.SetInt("levelname", 0);
				PlayerPrefs.SetInt("blood", 6);

				//关卡解锁
				PlayerPrefs.SetInt("levelLock00", 1);
				// Only levelLock00 starts at 1. The thirty lock keys, 00 to 29, cover three
				// chapters of ten with two-digit suffixes.
				PlayerPrefs.SetInt("levelLock01", 0);
				PlayerPrefs.SetInt("levelLock02", 0);
				PlayerPrefs.SetInt("levelLock03", 0);
				PlayerPrefs.SetInt("levelLock04", 0);
				PlayerPrefs.SetInt("levelLock05", 0);
				PlayerPrefs.SetInt("levelLock06", 0);
				PlayerPrefs.SetInt("levelLock07", 0);
				PlayerPrefs.SetInt("levelLock08", 0);
				PlayerPrefs.SetInt("levelLock09", 0);
				//关卡解锁第二章
				PlayerPrefs.SetInt("levelLock10", 0);
				PlayerPrefs.SetInt("levelLock11", 0);
				PlayerPrefs.SetInt("levelLock12", 0);
				PlayerPrefs.SetInt("levelLock13", 0);
				PlayerPrefs.SetInt("levelLock14", 0);
				PlayerPrefs.SetInt("levelLock15", 0);
				PlayerPrefs.SetInt("levelLock16", 0);
				PlayerPrefs.SetInt("levelLock17", 0);
				PlayerPrefs.SetInt("levelLock18", 0);
				PlayerPrefs.SetInt("levelLock19", 0);
				//关卡解锁第三章
				PlayerPrefs.SetInt("levelLock20", 0);
				PlayerPrefs.SetInt("levelLock21", 0);
				PlayerPrefs.SetInt("levelLock22", 0);
				PlayerPrefs.SetInt("levelLock23", 0);
				PlayerPrefs.SetInt("levelLock24", 0);
				PlayerPrefs.SetInt("levelLock25", 0);
				PlayerPrefs.SetInt("levelLock26", 0);
				PlayerPrefs.SetInt("levelLock27", 0);
				PlayerPrefs.SetInt("levelLock28", 0);
				PlayerPrefs.SetInt("levelLock29", 0);

				//关卡星星
				PlayerPrefs.SetInt("levelStar00", 0);
				// Star counts for the same thirty levels, 00 to 29, all start at 0.
				PlayerPrefs.SetInt("levelStar01", 0);
				PlayerPrefs.SetInt("levelStar02", 0);
				PlayerPrefs.SetInt("levelStar03", 0);
				PlayerPrefs.SetInt("levelStar04", 0);
				PlayerPrefs.SetInt("levelStar05", 0);
				PlayerPrefs.SetInt("levelStar06", 0);
				PlayerPrefs.SetInt("levelStar07", 0);
				PlayerPrefs.SetInt("levelStar08", 0);
				PlayerPrefs.SetInt("levelStar09", 0);
				PlayerPrefs.SetInt("levelStar10", 0);
				PlayerPrefs.SetInt("levelStar11", 0);
				PlayerPrefs.SetInt("levelStar12", 0);
				PlayerPrefs.SetInt("levelStar13", 0);
				PlayerPrefs.SetInt("levelStar14", 0);
				PlayerPrefs.SetInt("levelStar15", 0);
				PlayerPrefs.SetInt("levelStar16", 0);
				PlayerPrefs.SetInt("levelStar17", 0);
				PlayerPrefs.SetInt("levelStar18", 0);
				PlayerPrefs.SetInt("levelStar19", 0);
				PlayerPrefs.SetInt("levelStar20", 0);
				PlayerPrefs.SetInt("levelStar21", 0);
				PlayerPrefs.SetInt("levelStar22", 0);
				PlayerPrefs.SetInt("levelStar23", 0);
				PlayerPrefs.SetInt("levelStar24", 0);
				PlayerPrefs.SetInt("levelStar25", 0);
				PlayerPrefs.SetInt("levelStar26", 0);
				PlayerPrefs.SetInt("levelStar27", 0);
				PlayerPrefs.SetInt("levelStar28", 0);
				PlayerPrefs.SetInt("levelStar29", 0);

				//枪械解锁
				PlayerPrefs.SetInt("gunLock0", 1);
				// Gun 0 starts unlocked and guns 1 to 3 start locked.
				PlayerPrefs.SetInt("gunLock1", 0);
				PlayerPrefs.SetInt("gunLock2", 0);
				PlayerPrefs.SetInt("gunLock3", 0);
				//ID
				PlayerPrefs.SetInt("gunId", 0);

				//枪械设置数据
				//子弹伤害
				PlayerPrefs.SetInt("shanghai", 0);
				//子弹数量
				PlayerPrefs.SetInt("zidan", 0);
				//射击间隔时间
				PlayerPrefs.SetFloat("jiange", 0f);
			
				// The gun settings shanghai, zidan, jiange and jiaoju all start at zero, and only
				// jiange is stored as a float.
				PlayerPrefs.SetInt("jiaoju",0);
			
				//得到的分数
				PlayerPrefs.SetString("score1", "0");
				// The four scores are stored as strings, and score1 among them is the first-run
				// marker that Awake tests.
				PlayerPrefs.SetString("score2", "0");
				PlayerPrefs.SetString("score3", "0");
				PlayerPrefs.SetString("score4", "0");
				//音效
				PlayerPrefs.SetInt("sound", 0);
		}
}
