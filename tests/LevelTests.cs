// The level scene, changjing1, played through touches and its buttons.
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests
{
	static enemyManager em { get { return enemyManager.enemymanager; } }
	static movePointManager mp { get { return movePointManager.movepointmanager; } }
	static aiMove Move (aiProperty e) { return e.GetComponent<aiMove> (); }
	static AudioSource Sound (int i) { return yinxiaoManager.yinxiaomanager.shengyin [i].GetComponent<AudioSource> (); }
	static string Clip (aiProperty e) { return e.transform.FindChild ("man1").GetComponent<Animation> ().playing; }

	static Vector3 Head (aiProperty e) { return e.transform.FindChild ("man1").FindChild ("tou").position; }

	static void Frames (int n) { G.Run ("frames " + n); }

	/// <summary>
	/// Runs engine frames until done holds, checking before each frame, so none run if it already
	/// holds; after max frames (2000, or 40 s of game time at 0.02 s a frame) the final assert
	/// fails the test instead of looping forever.
	/// </summary>
	static void Until (System.Func<bool> done, int max = 2000)
	{
		for (int i = 0; i < max && !done (); i++) Engine.Frame ();
		Assert.True (done ());
	}

	[Fact]
	public void LevelStartLoadsSaveAndCamera ()
	{
		G.Level (3, 1);
		Frames (1);
		Assert.Equal (34, G.pm.oneselfAttack);
		Assert.Equal (4, G.pm.zidanCurve);
		Assert.Equal (2, G.pm.shejikaiguan);
		Assert.Equal (5f, G.pm.zidanIntervalAdjust);
		Assert.Equal (3f, G.cm.jiazaijiaoju);
		Assert.Equal (60, G.pm.life);
		Assert.Equal (3, G.gm.gamelevelnumberCurve);
		Assert.Equal (gameState.sniperModeClose, G.gm.gamestate);
		// Object names run one above the level index: index 3 puts the main camera at point04 and
		// both enemies under LEVEL004, as index 2 in the win test uses point03 and LEVEL003.
		Assert.Equal (G.O ("point04").transform.position, G.cm.mianCamera.transform.position);
		Assert.Equal (2, G.Enemies ().Count);
		Assert.All (G.Enemies (), e => Assert.Equal ("LEVEL004", Move (e).moveParent.transform.parent.gameObject.name));

		G.Fresh ();
		// A cleared save reads levelname as 0, so the start button opens level index 0, which
		// begins with a dialogue instead of enemies.
		G.Run ("load xuanzeqiang", "click xuanzeqiang kaishi", "frames 1");
		Assert.Equal (gameState.gamedonghua, G.gm.gamestate);
		string full = "指挥官: 敌人占领了城市, 狙击手, 清除他们!";
		// The line is typed out over frames: one frame in it is still short, and 40 more frames
		// (0.8 s) complete it.
		Assert.True (G.Text ("duihuaL0").Length < full.Length);
		Frames (40);
		Assert.Equal (full, G.Text ("duihuaL0"));
		Assert.Empty (G.Enemies ());
		G.Run ("click uigameManager passduihua", "frames 1");
		Assert.Equal (gameState.sniperModeClose, G.gm.gamestate);
		Assert.False (G.Active ("duihua"));
		Assert.Equal (2, G.Enemies ().Count);
	}

	[Fact]
	public void ScopeOpensZoomsAndCloses ()
	{
		G.Level (1);
		aiProperty e = G.Enemies () [0];
		G.Aim (e, "shen");
		Assert.Equal (gameState.sniperModeOpen, G.gm.gamestate);
		Assert.True (G.Active ("secondaryCamera"));
		Assert.False (G.Active ("mianCamera"));
		Assert.True (G.Active ("checkModeMap"));
		Assert.True (Sound (5).isPlaying);
		// to is the unit direction from the main camera to the enemy's body; a dot product above
		// 0.999 with the scope camera's forward (+z turned by its rotation) keeps the aim within
		// about 2.6 degrees.
		Vector3 to = (e.transform.FindChild ("man1").FindChild ("shen").position - G.cm.mianCamera.transform.position).normalized;
		Assert.True (Vector3.Dot (G.cm.secondaryCamera.transform.rotation * new Vector3 (0, 0, 1), to) > 0.999f);
		float fov = G.cm.secondaryCamera.fieldOfView;
		Frames (40);
		Assert.True (G.cm.secondaryCamera.fieldOfView < fov);
		// Forty frames (0.8 s) zoom the scope in, and the field of view settles at 12 to one
		// decimal place.
		Assert.Equal (12, G.cm.secondaryCamera.fieldOfView, 1);

		G.Run ("touch 50 200 began", "touch 50 150 moved", "touch 50 150 moved");
		// A drag at the left edge (x 50) sets jijuzhi, and the kedu gauge here reads half of it:
		// 1.76 / 2 = 0.88; moving the same touch on to y 250 raises jijuzhi to 1.88.
		Assert.Equal (1.76f, G.cm.jijuzhi, 3);
		Assert.Equal (0.88f, G.C<UISprite> ("kedu").fillAmount, 3);
		G.Run ("touch 50 250 moved");
		Assert.Equal (1.88f, G.cm.jijuzhi, 3);
		// A touch that ends 40 px from where it began is not a tap, so the scope stays open; a tap
		// at one point closes it.
		G.Run ("touch 300 300 began", "touch 340 300 ended");
		Assert.Equal (gameState.sniperModeOpen, G.gm.gamestate);
		G.Tap ("300 300");
		Assert.Equal (gameState.sniperModeClose, G.gm.gamestate);
		Assert.True (G.Active ("mianCamera"));
		Assert.False (G.Active ("checkModeMap"));

		// On the editor platform the mouse takes the place of touches: a press opens the scope,
		// and after the release the next press closes it.
		G.Run ("platform editor", "mouse 400 240 down");
		Assert.Equal (gameState.sniperModeOpen, G.gm.gamestate);
		G.Run ("mouse 400 240 up", "mouse 400 240 down");
		Assert.Equal (gameState.sniperModeClose, G.gm.gamestate);
	}

	[Fact]
	public void ShotsHitKillMissAndReload ()
	{
		G.Level (1);
		aiProperty e = G.Enemies () [0];
		int ai = em.sceneAiNumber;
		G.Shoot (e, "shen");
		// A body shot (shen) leaves the enemy alive with 25 blood, drops zidanCurve from 3, the
		// count a reload restores, to 2, and spawns one penxue(Clone).
		Assert.Equal (25, e.aiBlood);
		Assert.Equal (2, G.pm.zidanCurve);
		Assert.True (Sound (0).isPlaying);
		Assert.Equal (1, G.Count ("penxue(Clone)"));
		Assert.Equal (0.328f, G.C<UISprite> ("zidan").fillAmount);

		GameObject point = Move (e).moveParent;
		G.Aim (e, "tou");
		G.Fire ();
		Assert.Equal (0, e.aiBlood);
		Assert.Equal (1, G.gm.passLevel);
		Assert.Equal (ai - 1, em.sceneAiNumber);
		Assert.Equal (5, G.pm.gold);
		// The headshot mark baotou(Clone) hangs under zuji while the scope is open and is gone
		// once a tap closes it.
		Assert.Equal ("zuji", G.O ("baotou(Clone)").transform.parent.gameObject.name);
		G.Tap ("300 300");
		Assert.Equal (0, G.Count ("baotou(Clone)"));
		Assert.Equal ("siwang", Clip (e));
		Assert.Contains (point, mp.movepointobjectList);

		// the dead enemy's death is handled again, and it is hit again: a bullet hole, and the
		// kill is not counted twice
		e.aiBloodDelete (e.gameObject, e.zuodong1);
		G.Shoot (e, "shen");
		Assert.Equal (1, G.gm.passLevel);
		Assert.Equal (ai - 1, em.sceneAiNumber);
		Assert.Equal (1, G.Count ("danHeng(Clone)"));
		// Three shots since the level began have used up zidanCurve, and shejikaiguan drops to 1
		// with it; a Fire at 0 leaves the hole count at 1.
		Assert.Equal (0, G.pm.zidanCurve);
		Assert.Equal (1, G.pm.shejikaiguan);
		G.Tap ("400 470");
		G.Fire ();
		Assert.Equal (1, G.Count ("danHeng(Clone)"));
		// At 0.02 s a frame, 335 frames are 6.7 s with zidanCurve still 0; the next 10 frames (0.2
		// s) refill it to 3 and set shejikaiguan back to 2.
		Frames (335);
		Assert.Equal (0, G.pm.zidanCurve);
		Frames (10);
		Assert.Equal (3, G.pm.zidanCurve);
		Assert.Equal (2, G.pm.shejikaiguan);
		G.Fire ();
		Assert.Equal (2, G.Count ("danHeng(Clone)"));
		Assert.Equal (2, G.pm.zidanCurve);
		// Object's == operator counts a destroyed object as null, so this holds once the dead
		// enemy has been destroyed at the end of some frame.
		Assert.True (e == null);

		// a restart hides zuji: the next headshot's mark shows there; two in one view leave none
		G.Run ("click uigameManager chongzhigame", "frames 2");
		var es = G.Enemies ();
		G.Aim (es [0], "tou");
		G.Fire ();
		Assert.True (G.Active ("baotou(Clone)"));
		// the second enemy's head is moved into the same view, the dead one out of it
		es [1].transform.position += Head (es [0]) - Head (es [1]);
		// Adding the difference of the two heads puts es[1]'s head exactly where es[0]'s was,
		// under the scope's unchanged aim; lowering es[0] by 50 units takes it out of the line of
		// fire.
		es [0].transform.position += new Vector3 (0, -50, 0);
		G.Fire ();
		Assert.Equal (0, es [1].aiBlood);
		Assert.Equal (1, G.Count ("baotou(Clone)"));
		G.Tap ("300 300");
		Assert.Equal (0, G.Count ("baotou(Clone)"));
	}

	[Fact]
	public void EnemiesSpawnPatrolAimDieAndRespawn ()
	{
		G.Level (1);
		var es = G.Enemies ();
		Assert.Equal (2, es.Count);
		Assert.NotEqual (Move (es [0]).moveParent, Move (es [1]).moveParent);
		// Both enemies start on points whose aimoveId is 1, each on its own point, while three
		// points stay in the free list.
		Assert.All (es, e => Assert.Equal (1, Move (e).moveParent.GetComponent<aimoveId> ().id));
		Assert.Equal (3, mp.movepointobjectList.Count);
		Assert.Equal (Move (es [0]).moveParent.transform.position, es [0].transform.position);

		aiMove walker = Move (es [0]), pistol = Move (es [1]);
		walker.aimovestate = aimoveState.aimoveStateOne;
		walker.moveSpeed = 10;
		pistol.aimovestate = aimoveState.aimoveStateFive;
		Frames (30);
		Assert.Equal ("zhanlimiaozhun", Clip (es [0]));
		Assert.Equal ("pamiaozhun", Clip (es [1]));
		// Both enemies spawn muzzle flashes under the same name, qiangguang(Clone), so each is
		// told apart by matching its position to that enemy's muzzle point within 0.001.
		Assert.Contains (Engine.objects, o => o.name == "qiangguang(Clone)" && Vector3.Distance (o.transform.position, pistol.weizhi [0].transform.position) < 0.001f);
		Assert.Contains (Engine.objects, o => o.name == "qiangguang(Clone)" && Vector3.Distance (o.transform.position, es [0].GetComponentsInChildren<kaiqiang> () [0].weizhi [1].transform.position) < 0.001f);
		Vector3 start = es [0].transform.position;
		// 180 more frames (3.6 s) put the walker on its zou clip, moving toward +x; Until then
		// waits for aimoveStateOneAction 2, when it stands within 1 unit of moveCoord[1].
		Frames (180);
		Assert.Equal ("zou", Clip (es [0]));
		Assert.True (es [0].transform.position.x > start.x);
		Until (() => walker.aimoveStateOneAction == 2);
		Assert.True (Vector3.Distance (es [0].transform.position, walker.moveCoord [1].position) < 1);
		Frames (1);
		Assert.Equal ("zhanlimiaozhun", Clip (es [0]));

		// a kill frees its point, and only that point is left for the next spawn
		GameObject freed = pistol.moveParent;
		G.Shoot (es [1], "tou");
		// Leaving only the freed point in the free list forces the next spawn onto it, which Until
		// waits for.
		mp.movepointobjectList.RemoveAll (p => p != freed);
		Until (() => G.Enemies ().Any (x => Move (x).moveParent == freed));
		Assert.Equal (1, freed.GetComponent<aimoveId> ().id);
		Frames (130);
		Assert.True (es [1] == null);

		// no point is free while there is room for one more enemy: none is made, nothing throws
		G.Level (1);
		mp.movepointobjectList.Clear ();
		Frames (160);
		Assert.Equal (2, G.Enemies ().Count);
		// Debug.LogError adds an "error: " prefix and G.Fresh sends all log output to G.log, so no
		// such line means no script threw; Engine.Invoke would have logged the exception and gone
		// on.
		Assert.DoesNotContain (G.log, l => l.StartsWith ("error"));
	}

	[Fact]
	public void BossLevels ()
	{
		G.Level (9);
		Frames (2);
		// Two frames into level index 9 the boss intro is up; 110 more frames (2.2 s) end it.
		Assert.Equal (gameState.gamebossshuoming, G.gm.gamestate);
		Assert.True (G.Active ("bossshuoming1"));
		Frames (110);
		Assert.Equal (gameState.sniperModeClose, G.gm.gamestate);
		Assert.False (G.Active ("bossshuoming1"));
		aiProperty boss = G.Enemies ().Single (e => e.bossbiaozhi == 1);
		// Only the boss counts toward passLevel: the ordinary kill leaves it at 0, the boss kill
		// makes it 1, and the two kills together bring gold to 105.
		G.Shoot (G.Enemies ().First (e => e.bossbiaozhi == 0), "tou");
		Assert.Equal (0, G.gm.passLevel);
		G.Shoot (boss, "tou");
		Assert.Equal (1, G.gm.passLevel);
		Assert.Equal (105, G.pm.gold);
		Frames (105);
		Assert.Equal (gameState.gameSwitchNextLevel, G.gm.gamestate);
		G.Run ("click uigameManager uixiaguan", "frames 2");
		Assert.Equal (gameState.gamedonghua, G.gm.gamestate);
		Assert.True (G.Active ("duihuaL1"));
		G.Run ("click uigameManager passduihua", "frames 2");
		Assert.Equal (10, G.gm.gamelevelnumberCurve);
		Assert.Equal (1, PlayerPrefs.GetInt ("levelLock10"));
		Assert.Equal (gameState.sniperModeClose, G.gm.gamestate);

		// played on to level 20 in this scene, then restarted: each time the intro lasts 2 s, and
		// the boss and the points left are of level 20's chapter alone
		for (int i = 10; i < 19; i++)
		{
			// Each of the nine passes, i from 10 to 18, meets the goal by setting passLevel to
			// passTermNumber[i], waits 105 frames for the result and moves on, ending on index 19.
			G.gm.passLevel = G.gm.passTermNumber [i];
			Frames (105);
			G.Run ("click uigameManager uixiaguan");
		}
		for (int r = 0; r < 2; r++)
		{
			Frames (90);
			Assert.Equal (gameState.gamebossshuoming, G.gm.gamestate);
			Frames (20);
			Assert.Equal (gameState.sniperModeClose, G.gm.gamestate);
			aiProperty b = G.Enemies ().Single (e => e.bossbiaozhi == 1);
			Assert.Equal ("showlevel02", Move (b).moveParent.transform.parent.gameObject.name);
			// The only boss point left free is also under showlevel02.
			GameObject left = bossMovePointManger.bossmovepointmanager.bossmovepointobjectList.Single ();
			Assert.Equal ("showlevel02", left.transform.parent.gameObject.name);
			G.Run ("click uigameManager chongzhigame");
		}

		G.Level (29);
		Frames (112);
		G.Shoot (G.Enemies ().Single (e => e.bossbiaozhi == 1), "tou");
		Frames (105);
		G.Run ("click uigameManager uixiaguan", "frames 2");
		Assert.True (G.Active ("duihuaL3"));
		G.Run ("click uigameManager passduihua");
		// After index 29, passing duihuaL3 loads the xuanzetu scene instead of another level.
		Assert.Equal ("xuanzetu", Scenes.current);
	}

	[Fact]
	public void EnemyFireShakesCameraAndDeathLoses ()
	{
		G.Level (1);
		// The test counts on randomHitProbability[1] = 1 letting enemy fire lower life within
		// Until's 2000 frames; the win test sets int.MaxValue there instead.
		em.randomHitProbability [1] = 1;
		Vector3 cam = G.cm.mianCamera.transform.position;
		Until (() => G.pm.life < 60);
		Frames (1);
		Assert.NotEqual (cam, G.cm.mianCamera.transform.position);
		Assert.Equal (G.pm.life / 120f, G.C<UISprite> ("xue").fillAmount);
		Frames (20);
		// Within 20 frames (0.4 s) the shake ends and the camera is back exactly where it started.
		Assert.Equal (cam, G.cm.mianCamera.transform.position);

		G.pm.life = 0;
		Frames (2);
		Assert.Equal (gameState.gameOver, G.gm.gamestate);
		Assert.True (G.Active ("jiesuan"));
		Assert.False (G.Active ("zhujiemian"));
		Assert.True (G.Active ("heiping"));
		Assert.True (G.Active ("shouhui"));
		Assert.Equal (0, G.C<UISprite> ("pinjia").fillAmount);
		G.Run ("click uigameManager uichongguan", "frames 3");
		Assert.Equal (gameState.sniperModeClose, G.gm.gamestate);
		Assert.Equal (60, G.pm.life);
		Assert.Equal (2, G.Enemies ().Count);
	}

	[Fact]
	public void CountdownLosesAndSavesCoinsOnce ()
	{
		G.Level (1);
		G.Shoot (G.Enemies () [0], "tou");
		G.gm.timeAlgorithmNamber = 89;
		// With timeAlgorithmNamber at 89, 60 frames (1.2 s) reach game over; the one kill's 5 gold
		// is saved to PlayerPrefs and shown in jinbi.
		Frames (60);
		Assert.Equal (gameState.gameOver, G.gm.gamestate);
		Assert.True (G.Active ("jiesuan"));
		Assert.Equal (5, PlayerPrefs.GetInt ("gold"));
		Assert.Equal ("5", G.Text ("jinbi"));
		G.Run ("click uigameManager uichongguan", "frames 3");
		Assert.Equal (gameState.sniperModeClose, G.gm.gamestate);
		Assert.Equal (89, G.gm.levelFall);
		Assert.Equal (0, G.pm.gold);
	}

	[Fact]
	public void WinningSavesAndOpensNextLevel ()
	{
		G.Level (1);
		em.randomHitProbability [1] = int.MaxValue;
		PlayerPrefs.SetInt ("levelStar01", 3);
		for (int i = 1; i <= 4; i++) PlayerPrefs.SetString ("score" + i, "" + (400 - 100 * i));
		G.gm.passLevel = 2;
		G.Shoot (G.Enemies () [0], "tou");
		Frames (95);
		Assert.Equal (gameState.sniperModeClose, G.gm.gamestate);
		Frames (10);
		Assert.Equal (gameState.gameSwitchNextLevel, G.gm.gamestate);
		Assert.True (G.Active ("jiesuan"));
		Assert.Empty (G.Enemies ());
		int score = G.pm.life + 5 + G.gm.levelFall;
		Assert.Equal ("" + score, G.Text ("zongfen"));
		// 154 matches a life of 60 and a levelFall of 89, the values level 1's pause screen shows
		// at the start: 60 + 5 + 89.
		Assert.Equal (154, score);
		Assert.Equal (1f, G.C<UISprite> ("pinjia").fillAmount);
		Assert.Equal (3, PlayerPrefs.GetInt ("levelStar01"));
		Assert.Equal (5, PlayerPrefs.GetInt ("gold"));
		// score1 to score4 were 300, 200, 100 and 0 (400 - 100 × i); 154 goes in third, above 100
		// and below 200, the 100 moves to fourth and the 0 drops out.
		Assert.Equal (new[] { "300", "200", "" + score, "100" }, Enumerable.Range (1, 4).Select (i => PlayerPrefs.GetString ("score" + i)));
		Assert.Equal (0f, Sound (2).volume);

		G.Run ("click uigameManager uixiaguan", "frames 2");
		Assert.Equal (2, G.gm.gamelevelnumberCurve);
		Assert.Equal (1, PlayerPrefs.GetInt ("levelLock02"));
		Assert.Equal (gameState.sniperModeClose, G.gm.gamestate);
		Assert.Equal (0, G.pm.gold);
		Assert.All (G.Enemies (), e => Assert.Equal ("LEVEL003", Move (e).moveParent.transform.parent.gameObject.name));
		Assert.Equal (G.O ("point03").transform.position, G.cm.mianCamera.transform.position);

		G.Level (4);
		PlayerPrefs.SetInt ("levelStar04", 1);
		// the goal is met, then a kill past it during the wait: the enemy left holds fire and the
		// result screen still opens
		G.gm.passLevel = 3;
		em.randomHitProbability [4] = 1;
		// With attackIntervalTime at 0 and randomHitProbability[4] at 1, an unchanged life over
		// the next 90 frames (1.8 s) shows the remaining enemy holding fire.
		G.Enemies ().ForEach (e => e.GetComponent<aiBehaviour> ().attackIntervalTime = 0);
		int life = G.pm.life;
		G.Shoot (G.Enemies () [0], "tou");
		Assert.Equal (4, G.gm.passLevel);
		Frames (90);
		Assert.Equal (life, G.pm.life);
		Frames (15);
		Assert.Equal (gameState.gameSwitchNextLevel, G.gm.gamestate);
		Assert.True (PlayerPrefs.GetInt ("levelStar04") > 1);
		G.Run ("click uigameManager uichongguan", "frames 2");
		Assert.Equal (4, G.gm.gamelevelnumberCurve);
		Assert.Equal (0, G.gm.passLevel);
		Assert.Equal (2, G.Enemies ().Count);
	}

	[Fact]
	public void PauseAndResume ()
	{
		G.Level (1);
		G.Run ("click uigameManager zanting");
		// timeScale 0 also makes Time.deltaTime 0, so frames run while paused advance no game
		// time.
		Assert.Equal (0f, Time.timeScale);
		Assert.Equal (gameState.gamePause, G.gm.gamestate);
		Assert.True (G.Active ("zanting"));
		Assert.Contains ("ad: showInterstitialAd gamepause", G.log);
		Assert.Equal (new[] { "0", "3", "60", "89" }, new[] { "passLevel", "passTerm", "life", "levelFall" }.Select (G.Text));
		G.Run ("click uigameManager playzanting");
		Assert.Equal (gameState.gamePause, G.gm.gamestate);
		G.Run ("click uigameManager chongzhigame", "frames 2");
		Assert.Equal (1f, Time.timeScale);
		Assert.Equal (gameState.sniperModeClose, G.gm.gamestate);

		// A touch at (50, 400) pauses as the zanting button does; after it ends, playzanting
		// resumes the game.
		G.Run ("touch 50 400 began");
		Assert.Equal (0f, Time.timeScale);
		Assert.True (G.Active ("zanting"));
		G.Run ("touch 50 400 ended", "click uigameManager playzanting");
		Assert.Equal (gameState.sniperModeClose, G.gm.gamestate);
		Assert.Equal (1f, Time.timeScale);
		Assert.False (G.Active ("zanting"));

		G.Aim (G.Enemies () [0], "shen");
		G.Run ("touch 50 400 began", "click uigameManager zanting", "click uigameManager playzanting");
		Assert.Equal (gameState.sniperModeOpen, G.gm.gamestate);
		Assert.True (G.Active ("zuji"));
		G.Run ("touch 50 400 began", "click uigameManager zanting", "touch 50 400 ended", "click uigameManager chongzhigame", "frames 2");
		Assert.Equal (gameState.sniperModeClose, G.gm.gamestate);
		Assert.False (G.Active ("checkModeMap"));
		G.Run ("click uigameManager zanting", "click uigameManager fanhuizhujiemian");
		Assert.Equal ("kaishiGame", Scenes.current);
		// Loading a scene does not reset the static Time.timeScale, so the test checks that going
		// back to kaishiGame left it at 1.
		Assert.Equal (1f, Time.timeScale);
	}

	[Fact]
	public void SoundsFollowSaveGunAndState ()
	{
		G.Fresh ();
		PlayerPrefs.SetInt ("sound", 1);
		G.Run ("load changjing1", "frames 1");
		Assert.All (new[] { 0, 1, 2, 3, 4, 5 }, i => Assert.Equal (0f, Sound (i).volume));
		Assert.Equal (0f, G.C<UIPlaySound> ("zantinganniu").volume);

		// G.Level clears the save again, so the sound setting of 1 is gone and sound 4 has volume
		// 0.3; gun 3's shot sound uses the M82 clip.
		G.Level (2, 3);
		Assert.Equal ("M82", Sound (0).clip.name);
		Assert.Equal (0.3f, Sound (4).volume);
		Frames (140);
		// Sound 4 is silent at 140 frames (2.8 s) and playing by 160 (3.2 s); pausing stops it and
		// sets sound 2 to full volume.
		Assert.False (Sound (4).isPlaying);
		Frames (20);
		Assert.True (Sound (4).isPlaying);
		G.Run ("click uigameManager zanting");
		Assert.False (Sound (4).isPlaying);
		Assert.Equal (1f, Sound (2).volume);
	}

	[Fact]
	public void FireEffectOverlayRangesAndBars ()
	{
		G.Level (12);
		Frames (1);
		// Level index 12 shows huodui but not huoshao; index 3 shows huoshao, and index 25 shows
		// neither.
		Assert.True (G.Active ("huodui"));
		Assert.False (G.Active ("huoshao"));
		camerashuxing cs = G.C<camerashuxing> ("camerashuxing");
		Assert.Equal (cs.maxw [12], cs.zujiCameraRangeMax_W);
		Assert.Equal (cs.minh [12], cs.zujiCameraRangeMin_H);
		Assert.True (G.Active ("baizhiObj"));
		Assert.Equal (0.5f, G.C<UISprite> ("xue").fillAmount);
		Assert.Equal (0.514f, G.C<UISprite> ("zidan").fillAmount);
		Assert.Equal (1f, G.C<UISprite> ("kedu").fillAmount);
		G.Aim (G.Enemies () [0], "shen");
		Assert.False (G.Active ("baizhiObj"));

		G.Level (3);
		Frames (1);
		Assert.True (G.Active ("huoshao"));
		G.Level (25);
		Frames (1);
		Assert.False (G.Active ("huoshao") || G.Active ("huodui"));
	}
}
