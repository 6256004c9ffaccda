// The start: does the engine host's part. It builds each scene in code (Scenes.cs), runs frames and
// feeds the input typed as commands on standard input, one a line.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Host
{
	public static void Main ()
	{
		// Both the current thread and any thread made later use the invariant culture, so
		// float.Parse reads "1.5" and printed numbers use a dot whatever the machine's locale.
		CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Start ();
		string line;
		// The loop ends when standard input runs out or once Engine.quit is set, for example by
		// the "quit" command.
		while (!Engine.quit && (line = Console.ReadLine ()) != null)
		{
			// Blank lines and lines starting with # are skipped without echo, so an input script
			// can carry comments.
			if (line.Trim ().Length == 0 || line.TrimStart ().StartsWith ("#")) continue;
			// Each command is echoed before its output, so the transcript pairs every command with
			// what it caused.
			Console.WriteLine ("> " + line.Trim ());
			Run (line);
		}
	}

	// The game starts at the start menu.
	public static void Start ()
	{
		// Scenes.Build is installed as the engine's loader before the first level is loaded.
		Engine.loader = Scenes.Build;
		Run ("load kaishiGame");
	}

	public static void Run (string line)
	{
		// Runs of spaces give no empty words, so "click  a   b" reads the same as "click a b".
		string[] a = line.Trim ().Split (new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (a.Length == 0) return;
		switch (a [0])
		{
		case "load": Application.LoadLevel (a [1]); Engine.Frame (); break;
		// Runs up to the given number of frames, stopping early once quit is set.
		case "frames": for (int i = int.Parse (a [1]); i > 0 && !Engine.quit; i--) Engine.Frame (); break;
		case "click": Send (a [1], a [2], null); break;
		case "send": Send (a [1], a [2], a.Length > 3 ? a [3] : ""); break;
		case "touch":
			Input.touches = new Touch[a.Length / 3];
			// Arguments come in threes (x, y, phase), and a.Length / 3 counts them: "touch 100 200
			// began" has 4 words, giving 1 touch; 7 words give 2. The phase name is matched
			// without regard to case, and the touches are not cleared after the frame.
			for (int i = 0; i < Input.touches.Length; i++)
				Input.touches [i] = new Touch { position = new Vector2 (float.Parse (a [1 + 3 * i]), float.Parse (a [2 + 3 * i])), phase = (TouchPhase)Enum.Parse (typeof(TouchPhase), a [3 + 3 * i], true) };
			Engine.Frame ();
			break;
		case "mouse":
			Input.mousePosition = new Vector3 (float.Parse (a [1]), float.Parse (a [2]), 0);
			// Each mouse command sets both flags afresh, so one with no fourth word clears them
			// both and acts as a plain move.
			Input.mouseDown = a.Length > 3 && a [3] == "down";
			Input.mouseUp = a.Length > 3 && a [3] == "up";
			Engine.Frame ();
			break;
		// Every key command presses Home, whatever words follow it.
		case "key": Input.key = KeyCode.Home; Engine.Frame (); break;
		// Any word other than "editor" selects Android.
		case "platform": Application.platform = a [1] == "editor" ? RuntimePlatform.WindowsEditor : RuntimePlatform.Android; break;
		case "show": Show (a.Length > 1 ? a [1] : null); return;
		case "prefs":
			foreach (KeyValuePair<string, object> p in PlayerPrefs.values) Console.WriteLine ("  " + p.Key + " = " + p.Value);
			return;
		case "quit": Engine.quit = true; return;
		default: Console.WriteLine ("unknown command " + a [0]); return;
		}
		// Only commands that break out of the switch print the status line; show, prefs, quit and
		// unknown commands return before it.
		Status ();
	}

	public static GameObject Find (string name)
	{
		// An active object with the name is preferred, and an inactive one is the fallback, so a
		// name shared by a hidden and a shown object resolves to the shown one.
		return Engine.objects.FirstOrDefault (o => o.name == name && o.activeInHierarchy) ?? Engine.objects.FirstOrDefault (o => o.name == name);
	}

	// A button press or the Android host's message, then a frame.
	static void Send (string obj, string method, string arg)
	{
		// A frame still runs when no object has the name.
		GameObject go = Find (obj);
		if (go == null) Console.WriteLine ("no object " + obj);
		else if (arg == null) go.SendMessage (method);
		else go.SendMessage (method, arg);
		Engine.Frame ();
	}

	// What the player sees: the scene and the texts on screen.
	static void Status ()
	{
		// Only labels on objects active in the hierarchy count as on screen.
		IEnumerable<string> labels = Engine.objects.Where (o => o.activeInHierarchy && o.GetComponent<UILabel> () != null)
			.Select (o => o.name + "=" + o.GetComponent<UILabel> ().text);
		Console.WriteLine ("[" + Scenes.current + ", frame " + Engine.frameCount + "] " + string.Join (" ", labels));
	}

	public static void Show (string name)
	{
		// With no name, every object without a parent is a root; a named object that isn't found
		// gives null, which the next line skips.
		IEnumerable<GameObject> roots = name == null ? Engine.objects.Where (o => o.transform.parent == null) : new[] { Find (name) };
		foreach (GameObject go in roots) if (go != null) Show (go, "");
	}

	static void Show (GameObject go, string indent)
	{
		// Inactive objects are left out together with their whole subtree.
		if (!go.activeInHierarchy) return;
		string line = indent + go.name + " " + go.transform.position;
		// GetComponentsInChildren is filtered back to the object's own components, so components
		// on children are not listed twice.
		foreach (Component c in go.GetComponentsInChildren<Component> ().Where (c => c.gameObject == go))
		{
			string d = Describe (c);
			if (d != null) line += "; " + d;
		}
		Console.WriteLine (line);
		var groups = new List<List<GameObject>> ();
		// Consecutive siblings with the same name join a group when the later one has no children.
		// With five leaf children named "x" in a row, the printout is the one line "x x5".
		foreach (Transform t in Children (go.transform))
			if (groups.Count > 0 && groups [groups.Count - 1] [0].name == t.gameObject.name && t.childCount == 0) groups [groups.Count - 1].Add (t.gameObject);
			else groups.Add (new List<GameObject> { t.gameObject });
		// Groups of one or two are printed in full; only groups of three or more are collapsed to
		// a count.
		foreach (List<GameObject> g in groups)
			if (g.Count > 2) Console.WriteLine (indent + "  " + g [0].name + " x" + g.Count);
			else foreach (GameObject c in g) Show (c, indent + "  ");
	}

	static IEnumerable<Transform> Children (Transform t)
	{
		// Children are found by scanning every object, so they come out in Engine.objects order.
		return Engine.objects.Select (o => o.transform).Where (x => x.parent == t);
	}

	static string Describe (Component c)
	{
		// Transforms and position tweens add no text; the position is already on the line.
		if (c is Transform || c is TweenPosition) return null;
		if (c is UILabel) return "label \"" + ((UILabel)c).text + "\"";
		if (c is UISprite) return "fill " + F (((UISprite)c).fillAmount);
		if (c is UIPlaySound) return "click volume " + F (((UIPlaySound)c).volume);
		// The facing is the camera's rotation applied to +z, the forward axis.
		if (c is Camera) return "camera fov " + F (((Camera)c).fieldOfView) + " facing " + (c.transform.rotation * new Vector3 (0, 0, 1));
		if (c is Animation) return "animation " + (((Animation)c).playing ?? "stopped");
		if (c is AudioSource)
		{
			AudioSource s = (AudioSource)c;
			return "audio volume " + F (s.volume) + (s.clip != null ? " clip " + s.clip.name : "") + (s.isPlaying ? " playing" : "");
		}
		if (c is SphereCollider)
		{
			// A collider is placed on screen only when the scene has set a main camera; its point
			// is rounded to the nearest pixel, so x 99.5 prints 100.
			if (Scenes.mainCamera == null) return "collider";
			Vector3 p = Scenes.mainCamera.WorldToScreenPoint (c.transform.position);
			return "collider at screen " + Mathf.FloorToInt (p.x + 0.5f) + " " + Mathf.FloorToInt (p.y + 0.5f);
		}
		// Any other component prints its type name and the public instance fields declared on that
		// type itself, leaving out inherited ones.
		string s2 = c.GetType ().Name;
		foreach (FieldInfo f in c.GetType ().GetFields (BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
			s2 += " " + f.Name + "=" + V (f.GetValue (c));
		// Item slots expose the held item through a non-public observedItem property, which is
		// read here by reflection.
		PropertyInfo held = c.GetType ().GetProperty ("observedItem", BindingFlags.NonPublic | BindingFlags.Instance);
		if (held != null) s2 += " holds " + V (held.GetValue (c));
		return s2;
	}

	/// <summary>
	/// Up to three decimals, with trailing zeros dropped: 0.5f prints "0.5" and 1f prints "1".
	/// </summary>
	static string F (float f) { return f.ToString ("0.###"); }

	static string V (object v)
	{
		// A UnityEngine.Object that compares equal to null prints "-", the same as a real null.
		if (v == null || v is UnityEngine.Object && (UnityEngine.Object)v == null) return "-";
		if (v is float) return F ((float)v);
		if (v is UnityEngine.Object) return ((UnityEngine.Object)v).name;
		if (v is IDictionary)
		{
			var d = (IDictionary)v;
			return "{" + string.Join (", ", d.Keys.Cast<object> ().Select (k => k + ": " + V (d [k]))) + "}";
		}
		if (v is IList)
		{
			var l = (IList)v;
			// Lists longer than eight items print only their count, which keeps per-level arrays
			// of 30 on one short line.
			return l.Count > 8 ? "[" + l.Count + " items]" : "[" + string.Join (", ", l.Cast<object> ().Select (V)) + "]";
		}
		return v.ToString ();
	}
}
