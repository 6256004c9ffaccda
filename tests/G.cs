// Test helpers: drive the example's host as a player would. Tests share the engine's statics, so
// they run one after another, each from a clean save.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public static class G
{
	public static readonly List<string> log = new List<string> ();

	// The game as first installed, at its start menu.
	public static void Fresh ()
	{
		Engine.Clear ();
		PlayerPrefs.DeleteAll ();
		Time.timeScale = 1;
		Application.platform = RuntimePlatform.Android;
		Engine.quit = false;
		log.Clear ();
		Debug.output = log.Add;
		Host.Start ();
	}

	public static void Run (params string[] commands)
	{
		foreach (string c in commands) Host.Run (c);
	}

	public static GameObject O (string name) { return Host.Find (name); }

	public static T C<T> (string name) where T : class { return O (name).GetComponent<T> (); }

	public static bool Active (string name) { GameObject g = O (name); return g != null && g.activeInHierarchy; }

	public static string Text (string name) { return C<UILabel> (name).text; }

	// Level index i with a gun, through the gun select's start button; the first enemies are made
	// and have not moved yet.
	public static void Level (int i, int gun = 0)
	{
		Fresh ();
		PlayerPrefs.SetInt ("levelname", i);
		PlayerPrefs.SetInt ("gunLock" + gun, 1);
		Run ("load xuanzeqiang");
		for (int k = 0; k < gun; k++) Run ("click xuanzeqiang you");
		Run ("click xuanzeqiang kaishi");
		if (i == 0) Run ("click uigameManager passduihua");
	}

	public static gameManager gm { get { return gameManager.gamemanager; } }
	public static playerManager pm { get { return playerManager.playermanager; } }
	public static cameraManager cm { get { return cameraManager.cameramanager; } }

	public static List<aiProperty> Enemies ()
	{
		return GameObject.FindGameObjectsWithTag ("enemy").Select (e => e.GetComponent<aiProperty> ()).Where (a => a.aiBlood > 0).ToList ();
	}

	public static string Screen (Vector3 world)
	{
		Vector3 p = Scenes.mainCamera.WorldToScreenPoint (world);
		return Mathf.FloorToInt (p.x + 0.5f) + " " + Mathf.FloorToInt (p.y + 0.5f);
	}

	// A tap with the scope closed: it opens aimed at the point.
	public static void Tap (string xy) { Run ("touch " + xy + " began", "touch " + xy + " ended"); }

	public static void Aim (aiProperty e, string part)
	{
		Tap (Screen (e.transform.FindChild ("man1").FindChild (part).position));
	}

	public static void Fire () { Run ("touch 700 60 began", "touch 700 60 ended"); }

	// Opens the scope on an enemy's head or body, fires, and closes the scope.
	public static void Shoot (aiProperty e, string part)
	{
		Aim (e, part);
		Fire ();
		Tap ("300 300");
	}

	public static int Count (string name) { return Engine.objects.Count (o => o.name == name); }
}
