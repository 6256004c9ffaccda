// Stand-in for the Unity engine (UnityEngine): the frame loop, the scene, and the static services
// (Time, Screen, Application, PlayerPrefs, Input, Debug) the scripts call. Engine is this stand-in's
// side for the host program that loads scenes and feeds input; it is not part of the game.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public enum RuntimePlatform { WindowsEditor, Android }
    public enum TouchPhase { Began, Moved, Stationary, Ended }
    public enum KeyCode { None, Home }

    public static class Engine
    {
        public static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Component> components = new List<Component>();
        internal static readonly List<Object> destroyQueue = new List<Object>();
        // Objects made while this is set are prefabs: kept out of the scene.
        public static bool buildingPrefab;
        // Builds the named scene; set by the host.
        public static Action<string> loader;
        public static string pendingScene;
        public static bool quit;
        public static int frameCount;

        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

        internal static MethodInfo Method(Type t, string name)
        {
            string key = t.FullName + ":" + name;
            MethodInfo m;
            if (methods.TryGetValue(key, out m)) return m;
            for (Type s = t; s != null && m == null; s = s.BaseType)
                foreach (MethodInfo c in s.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (c.Name == name && c.GetParameters().Length <= 1) { m = c; break; }
            return methods[key] = m;
        }

        // An exception in a script is printed and the frame goes on.
        internal static void Invoke(Component c, MethodInfo m, object[] args)
        {
            try { m.Invoke(c, args); }
            catch (TargetInvocationException e)
            {
                Exception x = e.InnerException;
                Debug.LogError(x.GetType().Name + ": " + x.Message + " (" + c.GetType().Name + "." + m.Name + ")");
            }
        }

        internal static void Call(Component c, string name)
        {
            MethodInfo m = Method(c.GetType(), name);
            if (m != null && m.GetParameters().Length == 0) Invoke(c, m, null);
        }

        // One frame: a pending scene load, Start for components not yet started, Update, the
        // animations, then the destroys of the frame.
        public static void Frame()
        {
            if (pendingScene != null) Load();
            frameCount++;
            // Only Start and Update reach scripts in this stub; Unity also sends FixedUpdate,
            // LateUpdate, OnEnable and other messages, which are never called here.
            Component[] all = components.ToArray();
            foreach (Component c in all)
                if (!c.started && !c.destroyed && c.gameObject.activeInHierarchy) { c.started = true; Call(c, "Start"); }
            foreach (Component c in all)
                if (c.started && !c.destroyed && !(c is Animation) && c.gameObject.activeInHierarchy) Call(c, "Update");
            foreach (Component c in all)
                if (c is Animation && !c.destroyed && c.gameObject.activeInHierarchy) ((Animation)c).Tick();
            EndFrame();
            Input.touches = new Touch[0];
            Input.mouseDown = Input.mouseUp = false;
            Input.key = KeyCode.None;
        }

        static void EndFrame()
        {
            while (destroyQueue.Count > 0)
            {
                Object o = destroyQueue[0];
                destroyQueue.RemoveAt(0);
                if (o is GameObject) Remove((GameObject)o);
                else if (o is Component) { o.destroyed = true; components.Remove((Component)o); }
            }
        }

        static void Remove(GameObject go)
        {
            go.destroyed = true;
            foreach (Transform t in go.transform.children.ToArray()) Remove(t.gameObject);
            if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
            foreach (Component c in go.components) { c.destroyed = true; components.Remove(c); }
            objects.Remove(go);
        }

        // Replaces the scene with the named one.
        static void Load()
        {
            string scene = pendingScene;
            pendingScene = null;
            Clear();
            Debug.Log("load scene " + scene);
            loader(scene);
        }

        public static void Clear()
        {
            foreach (GameObject go in objects.ToArray()) if (go.transform.parent == null) Remove(go);
            destroyQueue.Clear();
        }

        // Instantiate: the copy gets the original's children and components with their field
        // values; references into the original's own hierarchy point at the copy's parts.
        internal static GameObject Clone(GameObject original)
        {
            Dictionary<object, object> map = new Dictionary<object, object>();
            GameObject copy = Copy(original, null, map);
            foreach (KeyValuePair<object, object> p in map)
            {
                if (!(p.Key is Component) || p.Key is Transform) continue;
                // Only public fields are copied here; Unity's Instantiate also copies private
                // fields marked SerializeField.
                for (Type t = p.Key.GetType(); t != typeof(Component); t = t.BaseType)
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
                        f.SetValue(p.Value, Remap(f.GetValue(p.Key), map));
            }
            // Awake is called on every copied component here, inactive ones included; Unity calls
            // Awake only once the object is active.
            foreach (Component c in copy.GetComponentsInChildren<Component>()) Call(c, "Awake");
            return copy;
        }

        static GameObject Copy(GameObject o, Transform parent, Dictionary<object, object> map)
        {
            GameObject c = new GameObject(parent == null ? o.name + "(Clone)" : o.name);
            c.tag = o.tag;
            c.SetActive(o.activeSelf);
            map[o] = c; map[o.transform] = c.transform;
            if (parent != null) c.transform.parent = parent;
            c.transform.localPosition = o.transform.localPosition;
            c.transform.localRotation = o.transform.localRotation;
            c.transform.localScale = o.transform.localScale;
            foreach (Component oc in o.components)
            {
                if (oc is Transform) continue;
                Component cc = (Component)Activator.CreateInstance(oc.GetType(), true);
                c.Attach(cc);
                map[oc] = cc;
            }
            foreach (Transform t in o.transform.children) Copy(t.gameObject, c.transform, map);
            return c;
        }

        static object Remap(object v, Dictionary<object, object> map)
        {
            object m;
            if (v == null) return null;
            if (map.TryGetValue(v, out m)) return m;
            if (v is Array)
            {
                Array a = (Array)((Array)v).Clone();
                for (int i = 0; i < a.Length; i++) a.SetValue(Remap(a.GetValue(i), map), i);
                return a;
            }
            if (v is IList && v.GetType().IsGenericType)
            {
                IList l = (IList)Activator.CreateInstance(v.GetType());
                foreach (object e in (IList)v) l.Add(Remap(e, map));
                return l;
            }
            return v;
        }
    }

    public static class Time
    {
        public static float timeScale = 1;
        /// <summary>
        /// Each frame here is a fixed 0.02 s times timeScale, so 50 frames make one second and a
        /// timeScale of 0 stops game time; Unity measures the real time between frames.
        /// </summary>
        public static float deltaTime { get { return 0.02f * timeScale; } }
    }

    public static class Screen
    {
        /// <summary>
        /// A fixed 800 by 480 screen here; Unity reports the real display or window size.
        /// </summary>
        public static int width = 800;
        public static int height = 480;
    }

    public static class Application
    {
        public static RuntimePlatform platform = RuntimePlatform.Android;
        public static void LoadLevel(string name) { Engine.pendingScene = name; }
        /// <summary>
        /// Only logs and sets Engine.quit for the host; Unity closes the player.
        /// </summary>
        public static void Quit() { Debug.Log("Application.Quit"); Engine.quit = true; }
    }

    public static class Debug
    {
        public static Action<string> output = Console.WriteLine;
        public static void Log(object message) { output("" + message); }
        public static void LogWarning(object message) { output("warning: " + message); }
        public static void LogError(object message) { output("error: " + message); }
    }

    // Saved values, kept in memory.
    public static class PlayerPrefs
    {
        public static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object>();
        static T Get<T>(string key, T empty) { object v; return values.TryGetValue(key, out v) && v is T ? (T)v : empty; }
        public static int GetInt(string key) { return Get(key, 0); }
        public static float GetFloat(string key) { return Get(key, 0f); }
        public static string GetString(string key) { return Get(key, ""); }
        public static void SetInt(string key, int value) { values[key] = value; }
        public static void SetFloat(string key, float value) { values[key] = value; }
        public static void SetString(string key, string value) { values[key] = value; }
        public static void DeleteAll() { values.Clear(); }
    }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    // What the host says for the current frame.
    public static class Input
    {
        public static Touch[] touches = new Touch[0];
        public static Vector3 mousePosition;
        public static bool mouseDown, mouseUp;
        public static KeyCode key;
        public static int touchCount { get { return touches.Length; } }
        public static Touch GetTouch(int index) { return touches[index]; }
        /// <summary>
        /// Only button 0 can be pressed in this stub; Unity reports the other mouse buttons too.
        /// </summary>
        public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
        public static bool GetMouseButtonUp(int button) { return button == 0 && mouseUp; }
        public static bool GetKeyDown(KeyCode k) { return key == k; }
    }
}
