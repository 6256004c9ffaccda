// The save, the start menu, ranking, level select and its map switch, gun select and
// the Android host's coins.
using UnityEngine;
using Xunit;

public class MenuTests
{
	/// <summary>
	/// The defaults written on the first start include 6 blood, only level 1 unlocked and a text
	/// score of "0". Values changed afterwards, such as 500 gold and an unlocked level 6, must
	/// survive a later load of kaishiGame.
	/// </summary>
	[Fact]
	public void FirstStartWritesDefaultsAndLaterStartKeepsSave ()
	{
		G.Fresh ();
		Assert.Equal (6, PlayerPrefs.GetInt ("blood"));
		Assert.Equal (1, PlayerPrefs.GetInt ("levelLock00"));
		Assert.Equal (0, PlayerPrefs.GetInt ("levelLock01"));
		Assert.Equal ("0", PlayerPrefs.GetString ("score1"));
		PlayerPrefs.SetInt ("gold", 500);
		PlayerPrefs.SetInt ("levelLock05", 1);
		G.Run ("load kaishiGame");
		Assert.Equal (500, PlayerPrefs.GetInt ("gold"));
		Assert.Equal (1, PlayerPrefs.GetInt ("levelLock05"));
	}

	[Fact]
	public void StartMenuButtons ()
	{
		G.Fresh ();
		Assert.Contains ("ad: showInterstitialAd gamestart", G.log);
		Assert.Contains ("ad: showBannerAd 7", G.log);
		// Muting sets the "sound" pref to 1. It silences both the music and the gift click sound,
		// and swaps the on button for the off button.
		G.Run ("click kaishi shenyinguan");
		Assert.Equal (1, PlayerPrefs.GetInt ("sound"));
		Assert.Equal (0, G.C<AudioSource> ("music").volume);
		Assert.Equal (0, G.C<UIPlaySound> ("gift").volume);
		Assert.True (G.Active ("shengyinguan"));
		Assert.False (G.Active ("shengyinkai"));
		// The mute outlives a reload because the scene reads the saved "sound" pref again.
		G.Run ("load kaishiGame");
		Assert.Equal (0, G.C<AudioSource> ("music").volume);
		G.Run ("click kaishi shengyinkai");
		Assert.Equal (1, G.C<AudioSource> ("music").volume);
		// Unmuting brings the gift click back to 0.7, not to full volume.
		Assert.Equal (0.7f, G.C<UIPlaySound> ("gift").volume);
		Assert.True (G.Active ("shengyinkai"));

		G.Run ("click kaishi gift", "click kaishi moreGame", "click kaishi dafen");
		Assert.Contains ("ad: showInterstitialAd gamegift", G.log);
		Assert.Contains ("ad: linkTo moregame", G.log);
		Assert.Contains ("ad: linkTo gamescore", G.log);

		// Quit shows the tuichuqueren panel in place of kaishigame. quxiao undoes this without
		// quitting. Only tuichu destroys the ads and quits.
		G.Run ("click kaishi quit");
		Assert.Contains ("ad: showInterstitialAd gameexit", G.log);
		Assert.True (G.Active ("tuichuqueren"));
		Assert.False (G.Active ("kaishigame"));
		G.Run ("click kaishi quxiao");
		Assert.False (G.Active ("tuichuqueren"));
		Assert.True (G.Active ("kaishigame"));
		Assert.False (Engine.quit);
		G.Run ("click kaishi quit", "click kaishi tuichu");
		Assert.Contains ("ad: destroy", G.log);
		Assert.True (Engine.quit);

		// The save is reset before checking the scene buttons, since the run above ended in a
		// quit.
		G.Fresh ();
		G.Run ("click kaishi kaishigame");
		Assert.Equal ("xuanzetu", Scenes.current);
		G.Run ("load kaishiGame", "click kaishi paihang");
		Assert.Equal ("panghang", Scenes.current);
	}

	[Fact]
	public void RankingShowsSavedScores ()
	{
		G.Fresh ();
		// Scores are stored as strings, so score1..score4 hold "499".."496".
		for (int i = 1; i <= 4; i++) PlayerPrefs.SetString ("score" + i, "" + (500 - i));
		G.Run ("load panghang");
		Assert.Equal ("499", G.Text ("score1"));
		Assert.Equal ("496", G.Text ("score4"));
		G.Run ("click panghang back");
		Assert.Equal ("kaishiGame", Scenes.current);
	}

	[Fact]
	public void LevelSelect ()
	{
		G.Fresh ();
		PlayerPrefs.SetInt ("levelStar03", 2);
		G.Run ("load xuanzetu");
		// Two stars saved under levelStar03 fill the star04 sprite to 0.669.
		Assert.Equal (0.669f, G.C<UISprite> ("star04").fillAmount);
		Assert.True (G.Active ("xuankuang01"));
		// Moving to the next map selects its first level, which is stored zero-based as 10 for
		// level 11, and tweens ditu to x -434.
		G.Run ("click xuanzetu xiatu");
		Assert.True (G.Active ("map2"));
		Assert.False (G.Active ("map1"));
		Assert.Equal ("第二章 港口: 11-20关", G.Text ("shuoming2"));
		Assert.False (G.Active ("shuoming1"));
		Assert.Equal (10, PlayerPrefs.GetInt ("levelname"));
		Assert.Equal (-434, G.C<TweenPosition> ("ditu").to.x);
		// The map index stops at 2 going forward and at 0 going back, so extra clicks past either
		// end change nothing.
		G.Run ("click xuanzetu xiatu", "click xuanzetu xiatu");
		Assert.Equal (2, G.C<uixuanguanManager> ("xuanzetu").propId);
		G.Run ("click xuanzetu shangtu", "click xuanzetu shangtu", "click xuanzetu shangtu");
		Assert.Equal (0, G.C<uixuanguanManager> ("xuanzetu").propId);

		// 页: a swipe up of more than 100 px shows the second page, where level 8 can be picked
		G.Run ("click xuanzetu dowmLevel8");
		// On the first page, level 8 can't be picked, so levelname stays 0.
		Assert.Equal (0, PlayerPrefs.GetInt ("levelname"));
		// The finger moves up 150 px, which is more than 100, so the page switches to 1 and
		// xuanguan tweens to y 178.
		G.Run ("touch 400 100 began", "touch 400 250 moved", "touch 400 250 ended");
		Assert.Equal (1, G.C<uixuanguanManager> ("xuanzetu").curveId);
		Assert.Equal (178, G.C<TweenPosition> ("xuanguan").to.y);
		G.Run ("click xuanzetu dowmLevel8");
		Assert.Equal (7, PlayerPrefs.GetInt ("levelname"));
		Assert.True (G.Active ("xuankuang08"));
		Assert.False (G.Active ("xuankuang01"));
		// The defaults unlock only level 1, so entering level 8 leaves the scene unchanged.
		G.Run ("click xuanzetu jinruguanka");
		Assert.Equal ("xuanzetu", Scenes.current);
		// In the editor a mouse drag is used instead, and moving down 150 px returns to page 0.
		G.Run ("platform editor", "mouse 400 300 down", "mouse 400 150");
		Assert.Equal (0, G.C<uixuanguanManager> ("xuanzetu").curveId);
		G.Run ("click xuanzetu dowmLevel1", "click xuanzetu jinruguanka");
		Assert.Equal ("xuanzeqiang", Scenes.current);
		G.Run ("click xuanzeqiang back");
		Assert.Equal ("xuanzetu", Scenes.current);
		G.Run ("click xuanzetu back");
		Assert.Equal ("kaishiGame", Scenes.current);
		G.Run ("load xuanzetu", "key home");
		Assert.True (Engine.quit);
	}

	[Fact]
	public void MapSwitchFromSecondPageSelectsNewMapsFirstLevel ()
	{
		G.Fresh ();
		// Changing map while on page 2 with level 8 picked moves the pick to level 11, its frame
		// to xuankuang11 and the page back to 0.
		G.Run ("load xuanzetu", "touch 400 100 began", "touch 400 250 moved", "click xuanzetu dowmLevel8");
		G.Run ("click xuanzetu xiatu");
		Assert.Equal (10, PlayerPrefs.GetInt ("levelname"));
		Assert.True (G.Active ("xuankuang11"));
		Assert.False (G.Active ("xuankuang08"));
		Assert.Equal (0, G.C<uixuanguanManager> ("xuanzetu").curveId);
	}

	[Fact]
	public void GunSelect ()
	{
		G.Fresh ();
		G.Run ("load xuanzeqiang");
		Assert.Equal ("SVD", G.Text ("qiangName"));
		Assert.True (G.Active ("yigoumai"));
		// zuo on the first gun keeps qiangId at 0.
		G.Run ("click xuanzeqiang zuo");
		Assert.Equal (0, G.C<uiqiangManager> ("xuanzeqiang").qiangId);
		// A 150 px leftward drag steps to AWM, priced 2000. Because it isn't owned, the buy button
		// shows.
		G.Run ("touch 600 200 began", "touch 450 200 moved");
		Assert.Equal ("AWM", G.Text ("qiangName"));
		Assert.Equal ("2000", G.Text ("jiage"));
		Assert.Equal (0.669f, G.C<UISprite> ("zidan").fillAmount);
		Assert.True (G.Active ("goumai"));
		Assert.Equal (-460, G.C<TweenPosition> ("qiang").to.x);

		// Starting with a gun that isn't owned stays on this scene.
		G.Run ("click xuanzeqiang kaishi");
		Assert.Equal ("xuanzeqiang", Scenes.current);
		// Buying needs more gold than the price. 2000 fails, while 3001 buys AWM and leaves 3001 -
		// 2000 = 1001.
		PlayerPrefs.SetInt ("gold", 2000);
		G.Run ("click xuanzeqiang buy");
		Assert.Equal (0, PlayerPrefs.GetInt ("gunLock1"));
		PlayerPrefs.SetInt ("gold", 3001);
		G.Run ("click xuanzeqiang buy");
		Assert.Equal (1, PlayerPrefs.GetInt ("gunLock1"));
		Assert.Equal ("1001", G.Text ("gold"));
		Assert.True (G.Active ("yigoumai"));

		// An upgrade needs more than 1000 gold. It raises blood from 6 to 7, which fills xueliang
		// to 0.59.
		PlayerPrefs.SetInt ("gold", 1000);
		G.Run ("click xuanzeqiang shengji");
		Assert.Equal (6, PlayerPrefs.GetInt ("blood"));
		PlayerPrefs.SetInt ("gold", 1001);
		G.Run ("click xuanzeqiang shengji");
		Assert.Equal (7, PlayerPrefs.GetInt ("blood"));
		Assert.Equal (0.59f, G.C<UISprite> ("xueliang").fillAmount);

		G.Run ("click xuanzeqiang you", "click xuanzeqiang you", "click xuanzeqiang you");
		Assert.Equal ("M82", G.Text ("qiangName"));
		G.Run ("touch 300 200 began", "touch 450 200 moved", "touch 450 200 ended");
		Assert.Equal ("TAC-50", G.Text ("qiangName"));
		// Starting with the bought gun 1 loads changjing1 and saves its damage, ammo, interval and
		// "jiaoju" values.
		G.Run ("click xuanzeqiang zuo", "click xuanzeqiang kaishi");
		Assert.Equal ("changjing1", Scenes.current);
		Assert.Equal (1, PlayerPrefs.GetInt ("gunId"));
		Assert.Equal (34, PlayerPrefs.GetInt ("shanghai"));
		Assert.Equal (4, PlayerPrefs.GetInt ("zidan"));
		Assert.Equal (5f, PlayerPrefs.GetFloat ("jiange"));
		Assert.Equal (3, PlayerPrefs.GetInt ("jiaoju"));
	}

	[Fact]
	public void AndroidHostCoins ()
	{
		G.Fresh ();
		// The host's addCoin message adds to gold and refreshes the label. A non-numeric amount
		// leaves gold unchanged.
		G.Run ("load xuanzeqiang", "send UnityReceiveAndroidMsg addCoin 150");
		Assert.Equal (150, PlayerPrefs.GetInt ("gold"));
		Assert.Equal ("150", G.Text ("gold"));
		G.Run ("send UnityReceiveAndroidMsg addCoin abc");
		Assert.Equal (150, PlayerPrefs.GetInt ("gold"));
	}
}
