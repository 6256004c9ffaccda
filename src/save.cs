/*
 * Stores progress in PlayerPrefs. starSave keeps the best star count per level under keys such as
 * levelStar05. goldSave adds the level's coins once per result screen, guarded by goldbaocun,
 * which resetPlayerManager clears. paihangSave inserts the score into the top four.
 */
using UnityEngine;

/// <summary>
/// 保存星级, 金币和排行榜.
/// </summary>
public class save : MonoBehaviour
{
	//本次结算的金币已保存
	public bool goldbaocun;

	public void starSave (int level, int star)
	{
		string key = "levelStar" + string.Format ("{0:D2}", level);
		if (star > PlayerPrefs.GetInt (key))
		{
			PlayerPrefs.SetInt (key, star);
		}
	}

	//每次结算只加一次
	public void goldSave ()
	{
		if (goldbaocun)
		{
			return;
		}
		PlayerPrefs.SetInt ("gold", PlayerPrefs.GetInt ("gold") + playerManager.playermanager.gold);
		goldbaocun = true;
	}

	//score1最高, 后面的依次下移
	public void paihangSave ()
	{
		int fen = uigameManager.uiGameManager.zongfen;
		for (int i = 1; i <= 4; i++)
		{
			int old;
			// A missing or unreadable score counts as 0.
			int.TryParse (PlayerPrefs.GetString ("score" + i), out old);
			if (fen > old)
			{
				for (int j = 4; j > i; j--)
				{
					PlayerPrefs.SetString ("score" + j, PlayerPrefs.GetString ("score" + (j - 1)));
				}
				PlayerPrefs.SetString ("score" + i, "" + fen);
				return;
			}
		}
	}
}
