// The game's scenes, built in code with the fewest objects and values their scripts read, as the
// engine's scene files would hold them. Art is left out: objects are blank placeholders.
using System;
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// Name of the scene built last; the host prints it in each status line.
	/// </summary>
	public static string current;
	// The level's main camera, for the screen points that show prints.
	public static Camera mainCamera;

	public static void Build (string name)
	{
		current = name;
		// Reset on every build, so a scene without a camera does not keep the last scene's camera;
		// Describe then prints a plain "collider".
		mainCamera = null;
		switch (name)
		{
		case "kaishiGame": Menu (); break;
		case "xuanzetu": LevelSelect (); break;
		case "xuanzeqiang": GunSelect (); break;
		case "panghang": Ranking (); break;
		case "changjing1": Level (); break;
		case "inventory": Inventory (); break;
		// An unknown name builds nothing, but current still takes the name.
		default: Debug.LogError ("no scene " + name); break;
		}
	}

	/// <summary>
	/// Position is set after parenting, so x, y and z are local to the parent; the active flag is
	/// set when the object is made.
	/// </summary>
	static GameObject O (string name, GameObject parent = null, float x = 0, float y = 0, float z = 0, bool active = true)
	{
		GameObject g = new GameObject (name);
		if (parent != null) g.transform.parent = parent.transform;
		g.transform.localPosition = new Vector3 (x, y, z);
		g.SetActive (active);
		return g;
	}

	/// <summary>
	/// Each component gets its own new object, named after it.
	/// </summary>
	static T C<T> (string name, GameObject parent, bool active = true) where T : Component, new()
	{
		return O (name, parent, active: active).AddComponent<T> ();
	}

	static UILabel L (string name, GameObject parent, string text = "", bool active = true)
	{
		UILabel l = C<UILabel> (name, parent, active);
		l.text = text;
		return l;
	}

	/// <summary>
	/// Fills an array by index; N is also called only for what f creates, with the array thrown
	/// away.
	/// </summary>
	static T[] N<T> (int n, Func<int, T> f)
	{
		T[] a = new T[n];
		for (int i = 0; i < n; i++) a [i] = f (i);
		return a;
	}

	/// <summary>
	/// Two digits with a leading zero: 1 gives "01", 30 gives "30".
	/// </summary>
	static string D2 (int i) { return string.Format ("{0:D2}", i); }

	static GameObject Prefab (string name)
	{
		// Engine.buildingPrefab is raised only while this one object is made and is lowered before
		// returning; Enemy holds it up for a whole tree instead.
		Engine.buildingPrefab = true;
		GameObject g = O (name);
		Engine.buildingPrefab = false;
		return g;
	}

	// 开始菜单
	static void Menu ()
	{
		O ("data").AddComponent<data> ();
		GameObject root = O ("kaishi");
		uikaishiManager k = root.AddComponent<uikaishiManager> ();
		k.shengyin = new[] { O ("shengyinguan", root), O ("shengyinkai", root) };
		k.yincang = N (6, i => O (new[] { "kaishigame", "paihang", "gift", "moreGame", "dafen", "quit" } [i], root));
		// Built from yincang index by index, so shengyinObj1[i] is the click sound on yincang[i].
		k.shengyinObj1 = N (6, i => k.yincang [i].AddComponent<UIPlaySound> ());
		// The tuichuqueren object starts hidden.
		k.yincang1 = O ("tuichuqueren", root, active: false);
		k.shengyinObj = C<AudioSource> ("music", root);
	}

	// 选关: three maps of ten levels, two pages each
	static void LevelSelect ()
	{
		GameObject root = O ("xuanzetu");
		uixuanguanManager m = root.AddComponent<uixuanguanManager> ();
		m.ditu = O ("ditu", root);
		// The maps sit 434 apart along x (0, 434, 868), and only map1 starts active.
		m.scaleProp = N (3, i => O ("map" + (i + 1), m.ditu, i * 434, 0, 0, i == 0));
		m.xuanguan = O ("xuanguan", root);
		uixuankuang k = m.xuanguan.AddComponent<uixuankuang> ();
		// Thirty xuankuang sprites, named 01 to 30 and made hidden, next to thirty shown star
		// sprites.
		k.midtoneSprite = N (30, i => C<UISprite> ("xuankuang" + D2 (i + 1), m.xuanguan, false));
		k.star = N (30, i => C<UISprite> ("star" + D2 (i + 1), m.xuanguan));
		string[] maps = { "第一章 城市: 1-10关", "第二章 港口: 11-20关", "第三章 基地: 21-30关" };
		// One label per map; only the first is active, matching map1.
		m.shuoming = N (3, i => L ("shuoming" + (i + 1), root, maps [i], i == 0));
		m.sound = C<AudioSource> ("music", root);
		m.uisound = new[] { C<UIPlaySound> ("anniu", root) };
	}

	// 选枪
	static void GunSelect ()
	{
		GameObject root = O ("xuanzeqiang");
		uiqiangManager q = root.AddComponent<uiqiangManager> ();
		q.uishuxing = N (4, i => C<UISprite> (new[] { "shanghai", "zidan", "jiange", "jiaoju" } [i], root));
		q.uishuxing1 = L ("jiage", root);
		q.qiangName = L ("qiangName", root);
		q.qiangObj = O ("qiang", root);
		// Four children, qiang0 to qiang3, at x 0, 460, 920 and 1380 under qiangObj; they stay in
		// the scene through their parent, so the returned array is not needed.
		N (4, i => O ("qiang" + i, q.qiangObj, i * 460, 0, 0));
		q.showbuy = new[] { O ("goumai", root), O ("yigoumai", root) };
		q.gold = L ("gold", root);
		q.xueliang = C<UISprite> ("xueliang", root);
		q.AudioSourceObj = C<AudioSource> ("music", root);
		q.shengyin = new[] { C<UIPlaySound> ("anniu", root) };
		// This object lets a "send UnityReceiveAndroidMsg ..." command reach it by name.
		O ("UnityReceiveAndroidMsg").AddComponent<UnityReceiveAndroidMsg> ();
	}

	// 排行
	static void Ranking ()
	{
		GameObject root = O ("panghang");
		root.AddComponent<uipahangManager> ().uipaihang = N (4, i => L ("score" + (i + 1), root));
	}

	// A spawn or boss point with its three waypoints d00, d01, d02.
	static GameObject Route (string name, GameObject parent, float x, float z)
	{
		// The point sits at (x, 0, z) in its parent; d00 sits on it, d01 4 units to the right and
		// d02 4 units to the left.
		GameObject p = O (name, parent, x, 0, z);
		O ("d00", p); O ("d01", p, 4, 0, 0); O ("d02", p, -4, 0, 0);
		return p;
	}

	static AnimationClip Clip (string name, float length, string evt = null)
	{
		AnimationClip c = new AnimationClip { name = name, length = length };
		// The event falls at half the clip's length: zhanlimiaozhun, 1 long, calls qiangguang at
		// 0.5.
		if (evt != null) c.events.Add (new AnimationEvent { time = length / 2, functionName = evt });
		return c;
	}

	/// <summary>
	/// One static array, so every enemy's Animation lists the same clip instances.
	/// </summary>
	static readonly AnimationClip[] clips = {
		Clip ("zhanlimiaozhun", 1, "qiangguang"), Clip ("zou", 1), Clip ("pao", 0.8f), Clip ("pamiaozhun", 1),
		Clip ("dunmiaozhun", 1, "qiangguang1"), Clip ("zhanlisheji", 1, "boss"), Clip ("zousheji", 1, "boss"), Clip ("siwang", 1.5f)
	};

	// An enemy prefab: man1 is the animated body with head (jizhongId 1) and body colliders.
	static GameObject Enemy (string name, bool boss)
	{
		// The flag stays up for the whole enemy tree, children included.
		Engine.buildingPrefab = true;
		GameObject e = O (name);
		e.tag = "enemy";
		GameObject man = O ("man1", e);
		man.AddComponent<Animation> ().clips.AddRange (clips);
		// The muzzle is at local (0.4, 1.4, 0.6) on man1 and is reused as every firing point
		// below.
		GameObject muzzle = O ("qiangkou", man, 0.4f, 1.4f, 0.6f);
		man.AddComponent<kaiqiang> ().weizhi = new[] { muzzle, muzzle, muzzle };
		string[] parts = { "tou", "shen" };
		// i = 0 makes tou at height 2.1 with radius 0.4 and jizhongId 1, which playerManager
		// counts as a headshot; i = 1 makes shen at 1.0 with radius 0.8 and jizhongId 2.
		for (int i = 0; i < 2; i++)
		{
			GameObject h = O (parts [i], man, 0, 2.1f - 1.1f * i, 0);
			h.AddComponent<SphereCollider> ().radius = 0.4f + 0.4f * i;
			h.AddComponent<jizhongpanding> ().jizhongId = i + 1;
		}
		aiMove mv = e.AddComponent<aiMove> ();
		mv.childName = "d";
		mv.weizhi = new[] { muzzle };
		// aiProperty sits on the root, so the parent walk in playerManager.jizhong reaches it from
		// a hit collider: tou, then man1, then the root.
		aiProperty pr = e.AddComponent<aiProperty> ();
		pr.siwangwuti = e;
		pr.zuodong1 = "siwang";
		e.AddComponent<aiBehaviour> ().attackIntervalTime = 3;
		// Only bosses get these values; ordinary enemies keep the field defaults.
		if (boss)
		{
			mv.aimovestate = aimoveState.aibossMoveStateOne;
			pr.bossbiaozhi = 1;
			pr.fenzhiInt = 10;
			pr.aiBlood = 150;
			pr.aiSpeed = 4;
		}
		Engine.buildingPrefab = false;
		return e;
	}

	// 关卡: components are added in the order their Start methods need.
	static void Level ()
	{
		// These three objects are made first so the managers below can refer to them before their
		// own components are added.
		GameObject gmObj = O ("gameManager"), cpObj = O ("cameraPointManager"), levels = O ("LEVELS");
		GameObject cmo = O ("cameraManager");
		cameraManager cm = cmo.AddComponent<cameraManager> ();
		// The main camera is also kept in Scenes.mainCamera so that show can give colliders a
		// screen position.
		cm.mianCamera = mainCamera = C<Camera> ("mianCamera", cmo);
		// The secondary camera starts hidden; SC_shakeCamera shakes it only while it is active and
		// otherwise shakes mianCamera.
		cm.secondaryCamera = C<Camera> ("secondaryCamera", cmo, false);
		cm.heiping = C<Camera> ("heiping", cmo, false);
		cm.checkModeMap = O ("checkModeMap", cmo, active: false);
		cm.cameraMoveSpeed = 10;
		cm.cameraPointManagerObj = cpObj;
		cm.gameManagerObbj = gmObj;

		playerManager pm = O ("playerManager").AddComponent<playerManager> ();
		// Star thresholds for all thirty levels: 100 and 150.
		pm.pingfenmin = N (30, i => 100);
		pm.pingfenmax = N (30, i => 150);

		movePointManager mp = O ("movePointManager").AddComponent<movePointManager> ();
		mp.gameObj = levels;
		mp.gamemanagerobj = gmObj;

		gameManager gm = gmObj.AddComponent<gameManager> ();
		// Counting i from 0, the tenth level of each chapter (i = 9, 19, 29) gets 1. The others
		// get 3 + i / 10: 3 for levels 1–9, 4 for 11–19 and 5 for 21–29.
		gm.passTermNumber = N (30, i => i % 10 == 9 ? 1 : 3 + i / 10);
		gm.eachlevelTime = N (30, i => 90f);
		// save shares gameManager's object, which is where resetPlayerManager looks it up.
		gmObj.AddComponent<save> ();

		// Level i's camera looks down +z from (i/2, 3, 0); its spawn points stand 25 ahead.
		cpObj.AddComponent<cameraPointManager> ().cameraPointTransform = N (30, i =>
		{
			// point01 is at (0, 3, 0) and point30 at (14.5, 3, 0); each has a kd child one unit
			// below it.
			GameObject p = O ("point" + D2 (i + 1), cpObj, i * 0.5f, 3, 0);
			O ("kd", p, 0, -1, 0);
			return p.transform;
		});
		for (int i = 0; i < 30; i++)
		{
			// LEVEL001 to LEVEL030 share their camera point's x and stand at z 25.
			GameObject l = O ("LEVEL" + string.Format ("{0:D3}", i + 1), levels, i * 0.5f, 0, 25);
			// Five routes, mp01 to mp05, at x −12, −6, 0, 6 and 12, with characteristic 0, 1, 2,
			// 0, 1.
			for (int k = 0; k < 5; k++) Route ("mp" + D2 (k + 1), l, -12 + 6 * k, 0).AddComponent<aimoveId> ().characteristic = k % 3;
		}
		GameObject bo = O ("bossMovePointManger");
		for (int k = 0; k < 3; k++)
		{
			// The boss stages sit at x 4.5, 9.5 and 14.5, the same x as camera points 10, 20 and
			// 30.
			GameObject s = O ("showlevel" + D2 (k + 1), bo, (10 * k + 9) * 0.5f, 0, 30);
			Route ("bossmove01", s, -5, 0);
			Route ("bossmove02", s, 5, 0);
		}
		bo.AddComponent<bossMovePointManger> ().bossmovepointobjectC = new GameObject[0];
		// This large sphere lies beyond every level, so a shot that misses all enemies still hits
		// it, and jizhong leaves a danHeng mark at the hit point.
		O ("beijing", null, 7, 0, 600).AddComponent<SphereCollider> ().radius = 500;

		enemyManager em = O ("enemyManager").AddComponent<enemyManager> ();
		// One ordinary enemy prefab and three boss prefabs, boss1 to boss3.
		em.generalEnemyObj = new[] { Enemy ("enemy", false) };
		em.bossEnemyObj = N (3, k => Enemy ("boss" + (k + 1), true));
		em.fuwuti = O ("AIs");
		em.sceneAiNumberMax = 3;
		em.aiRefreshIntervalTime = 3;
		em.initialsceneAiNumber = 2;
		em.randomHitProbability = N (30, i => 4);
		em.aiATK = new[] { 5 };
		em.xiaoguaixue = N (30, i => 50);
		O ("dongzuoManager").AddComponent<dongzuoManager> ();

		GameObject ui = O ("uigameManager");
		uigameManager u = ui.AddComponent<uigameManager> ();
		u.zhujiemian = O ("zhujiemian", ui);
		u.kill = new[] { L ("guanshu", u.zhujiemian), L ("kill", u.zhujiemian) };
		u.uitime = L ("time", u.zhujiemian);
		u.uizidan = C<UISprite> ("zidan", u.zhujiemian);
		u.xueObj = C<UISprite> ("xue", u.zhujiemian);
		u.kedu = C<UISprite> ("kedu", u.zhujiemian);
		u.zuji = O ("zuji", ui);
		// The result panel starts hidden, along with all the widgets made under it.
		u.jiesuan = O ("jiesuan", ui, active: false);
		u.xiananniu = new[] { C<UISprite> ("tanchu", u.jiesuan), C<UISprite> ("shouhui", u.jiesuan) };
		u.windie = new[] { C<UISprite> ("fengche", u.jiesuan), C<UISprite> ("tu", u.jiesuan) };
		u.biaoti = new[] { C<UISprite> ("chuxian", u.jiesuan), C<UISprite> ("meichuxian", u.jiesuan) };
		u.jisuanLabei = N (4, i => L (new[] { "shengming", "shijian", "jinbi", "zongfen" } [i], u.jiesuan));
		u.uijisuanpinjia = C<UISprite> ("pinjia", u.jiesuan);
		u.zantingObj = O ("zanting", ui, active: false);
		u.zantingObj.AddComponent<uizanting> ().szanting = N (4, i => L (new[] { "passLevel", "passTerm", "life", "levelFall" } [i], u.zantingObj));
		u.huaObj = O ("duihua", ui, active: false);
		u.duihuabejing = N (4, i => C<UISprite> ("duihuabeijing" + i, u.huaObj));
		string[] lines = {
			"指挥官: 敌人占领了城市, 狙击手, 清除他们!",
			"指挥官: 肉球倒下了, 港口还有敌人.",
			"指挥官: 皮球也完了, 向基地前进.",
			"指挥官: 任务完成, 辛苦了!"
		};
		// The four dialogue labels are made hidden.
		u.duihuaL = N (4, i => L ("duihuaL" + i, u.huaObj, lines [i], false));
		u.bossshuomingObj = O ("bossshuoming", ui);
		u.bossshuomingL = N (3, i => C<UISprite> ("bossshuoming" + (i + 1), u.bossshuomingObj, false));
		// jizhong calls showbaotou on a headshot.
		u.baotouObj = Prefab ("baotou");

		O ("uishowblood").AddComponent<uishowblood> ();
		O ("SC_shakeCamera").AddComponent<SC_shakeCamera> ();
		EffectsManager ef = O ("EffectsManager").AddComponent<EffectsManager> ();
		// jizhong puts penxue at hits on live enemies and danHeng at every other hit.
		ef.penxue = Prefab ("penxue");
		ef.danHeng = Prefab ("danHeng");
		ef.qiangguang = Prefab ("qiangguang");
		ef.huodui = O ("huodui", ef.gameObject);
		ef.huoshao = O ("huoshao", ef.gameObject);
		yinxiaoManager yx = O ("yinxiaoManager").AddComponent<yinxiaoManager> ();
		// Six sound objects; index 0, qiangsheng, is the one shejisuanfa plays for each shot.
		yx.shengyin = N (6, i => C<AudioSource> (new[] { "qiangsheng", "anniu", "beijingyinyue", "shengli", "yuanchuqiang", "kaijing" } [i], yx.gameObject).gameObject);
		// These clips only have names.
		yx.AudioClipObj = N (4, i => new AudioClip { name = new[] { "SVD", "AWM", "TAC-50", "M82" } [i] });
		yx.uips = new[] { C<UIPlaySound> ("zantinganniu", u.zhujiemian) };
		O ("baizhi").AddComponent<baizhi> ().baizhiObj = O ("baizhiObj", O ("baizhiRoot"));
		camerashuxing cs = O ("camerashuxing").AddComponent<camerashuxing> ();
		cs.gameManagerObbj = gmObj;
		// Level i's bounds widen with i: for i = 10 they are 50 and −50 wide and 25 and −25 high.
		cs.maxw = N (30, i => 40f + i);
		cs.minw = N (30, i => -40f - i);
		cs.maxh = N (30, i => 20f + i / 2f);
		cs.minh = N (30, i => -20f - i / 2f);
	}

	// NGUI's inventory example: a database, a character with attachment points, a random-item
	// button, an equipment slot and a storage slot.
	static void Inventory ()
	{
		InvDatabase db = O ("InvDatabase").AddComponent<InvDatabase> ();
		string[] names = { "jian", "dun", "kaijia" };
		// Ids 1 to 3 map to slots Weapon, Shield and Body through (Slot)(i + 1).
		for (int i = 0; i < 3; i++)
			db.items.Add (new InvBaseItem { id = i + 1, name = names [i], slot = (InvBaseItem.Slot)(i + 1), minItemLevel = 1, maxItemLevel = 10, attachment = Prefab (names [i]) });
		GameObject ch = O ("character");
		InvEquipment eq = ch.AddComponent<InvEquipment> ();
		// The points are named from the enum (pointWeapon, pointShield, pointBody) and placed
		// under character, where InvEquipment.Replace finds them with GetComponentsInChildren.
		for (int i = 1; i <= 3; i++) C<InvAttachmentPoint> ("point" + (InvBaseItem.Slot)i, ch).slot = (InvBaseItem.Slot)i;
		// Ids 1 and 3 are jian (Weapon) and kaijia (Body).
		ch.AddComponent<EquipItems> ().itemIDs = new[] { 1, 3 };
		O ("EquipRandomItem").AddComponent<EquipRandomItem> ().equipment = eq;
		UIEquipmentSlot es = O ("UIEquipmentSlot").AddComponent<UIEquipmentSlot> ();
		es.equipment = eq;
		es.slot = InvBaseItem.Slot.Weapon;
		UIItemStorage st = O ("UIItemStorage").AddComponent<UIItemStorage> ();
		O ("UIStorageSlot").AddComponent<UIStorageSlot> ().storage = st;
	}
}
