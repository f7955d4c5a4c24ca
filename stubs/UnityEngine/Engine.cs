// Stand-in for the Unity engine's player loop (UnityEngine): the scene list, the frame loop
// (Awake, Start, Update, LateUpdate, coroutines, timed destroys), the scene registry that
// Application.LoadLevelAdditiveAsync builds from, Time, Application, PlayerPrefs in a key=value
// file, Screen, Input and the quality and render settings. Not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	// The frame loop; the player (player/) drives it.
	internal static class Engine
	{
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Object> destroying = new List<Object>();
		internal static HashSet<GameObject> destroyed = new HashSet<GameObject>();
		internal static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		internal static List<string> loaded = new List<string>();
		internal static bool building, quit;
		internal static TextWriter output = Console.Out;
		static List<KeyValuePair<AsyncOperation, string>> pending = new List<KeyValuePair<AsyncOperation, string>>();
		static List<object[]> routines = new List<object[]>();
		static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		internal static void Reset()
		{
			objects.Clear(); errors.Clear(); destroying.Clear(); destroyed.Clear(); scenes.Clear(); loaded.Clear();
			pending.Clear(); routines.Clear();
			building = quit = false;
			Time.frame = 0;
			Random.rng = new System.Random(1);
			Input.Reset();
			PlayerPrefs.Load();
		}

		internal static void Add(GameObject go)
		{
			objects.Add(go);
			foreach (Transform child in go.transform.children) Add(child.go);
		}

		internal static object Call(MonoBehaviour b, string name)
		{
			Type t = b.GetType();
			string key = t.FullName + "." + name;
			MethodInfo m;
			if (!methods.TryGetValue(key, out m))
			{
				for (Type k = t; m == null && k != typeof(MonoBehaviour); k = k.BaseType)
					m = k.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				methods[key] = m;
			}
			if (m == null) return null;
			try { return m.Invoke(b, null); }
			catch (TargetInvocationException e) { Error(e.InnerException); return null; }
		}

		// As in Unity, a script's exception is logged and the frame goes on.
		internal static List<Exception> errors = new List<Exception>();
		internal static void Error(Exception e)
		{
			errors.Add(e);
			output.WriteLine("error: " + e.GetType().Name + ": " + e.Message + " " + e.StackTrace.Split('\n')[0].Trim());
		}

		// Builds a registered scene: its objects are made, then each new script gets its Awake.
		internal static void LoadScene(string name)
		{
			int first = objects.Count;
			building = true;
			try { scenes[name](); } finally { building = false; }
			loaded.Add(name);
			foreach (GameObject go in objects.Skip(first).ToList())
				foreach (Component c in go.components.ToList())
					if (c is MonoBehaviour) Call((MonoBehaviour)c, "Awake");
		}

		internal static AsyncOperation LoadAsync(string name)
		{
			AsyncOperation op = new AsyncOperation();
			pending.Add(new KeyValuePair<AsyncOperation, string>(op, name));
			return op;
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			object[] r = new object[] { owner, routine, null };
			if (Step(r)) routines.Add(r);
		}

		static bool Step(object[] r)
		{
			IEnumerator e = (IEnumerator)r[1];
			try { if (!e.MoveNext()) return false; }
			catch (Exception x) { Error(x); return false; }
			r[2] = e.Current;
			return true;
		}

		static bool Live(Component c) { return c.go.activeInHierarchy && (!(c is Behaviour) || ((Behaviour)c).enabled); }

		internal static void Frame()
		{
			List<MonoBehaviour> scripts = objects.Where(g => g.activeInHierarchy)
				.SelectMany(g => g.components).OfType<MonoBehaviour>().Where(b => b.enabled).ToList();
			foreach (MonoBehaviour b in scripts)
				if (!b.started && Live(b))
				{
					b.started = true;
					object r = Call(b, "Start");
					if (r is IEnumerator) StartCoroutine(b, (IEnumerator)r);
				}
			foreach (MonoBehaviour b in scripts) if (b.started && Live(b) && !quit) Call(b, "Update");
			foreach (MonoBehaviour b in scripts) if (b.started && Live(b) && !quit) Call(b, "LateUpdate");
			foreach (object[] r in routines.ToList())
			{
				AsyncOperation op = r[2] as AsyncOperation;
				if (op != null && !op.isDone) continue;
				if (!((MonoBehaviour)r[0]).go.activeInHierarchy) continue;
				if (!Step(r)) routines.Remove(r);
			}
			foreach (GameObject g in objects.ToList())
				if (g.activeInHierarchy)
					foreach (Component c in g.components.ToList()) if (Live(c)) c.Tick(Time.deltaTime);
			if (pending.Count > 0)
			{
				KeyValuePair<AsyncOperation, string> p = pending[0];
				pending.RemoveAt(0);
				LoadScene(p.Value);
				p.Key.isDone = true;
			}
			Time.frame++;
			foreach (Object o in destroying.ToList())
			{
				if (o.destroyAt > Time.time) continue;
				destroying.Remove(o);
				if (o is GameObject) Remove((GameObject)o);
				else if (o is Component) ((Component)o).go.components.Remove((Component)o);
			}
			Input.NextFrame();
		}

		static void Remove(GameObject go)
		{
			destroyed.Add(go);
			objects.Remove(go);
			foreach (Transform child in go.transform.children) Remove(child.go);
		}
	}

	public static class Time
	{
		internal static int frame;
		/// <summary>
		/// deltaTime is fixed at a sixtieth of a second and time counts frames at 60 a second,
		/// unlike Unity, where both follow the real frame clock; at frame 90, time reads 1.5.
		/// </summary>
		public static float deltaTime { get { return 1f / 60; } }
		public static float time { get { return frame / 60f; } }
		/// <summary>
		/// Always 1 and cannot be set, unlike Unity, where scripts can slow or pause time with it.
		/// </summary>
		public static float timeScale { get { return 1; } }
		/// <summary>
		/// Gives the frame-counted game time, not real time since startup as in Unity.
		/// </summary>
		public static float realtimeSinceStartup { get { return time; } }
	}

	public class AsyncOperation
	{
		public bool isDone { get; internal set; }
	}

	public static class Application
	{
		/// <summary>
		/// The value is ignored in this stub; in Unity it caps the frame rate.
		/// </summary>
		public static int targetFrameRate { set { } }
		public static AsyncOperation LoadLevelAdditiveAsync(string levelName) { return Engine.LoadAsync(levelName); }
		/// <summary>
		/// Only sets the flag that makes the frame loop skip Update and LateUpdate calls; Unity
		/// closes the player instead.
		/// </summary>
		public static void Quit() { Engine.quit = true; }
	}

	public static class PlayerPrefs
	{
		internal static string path = "PlayerPrefs.txt";
		internal static SortedDictionary<string, int> values = new SortedDictionary<string, int>(StringComparer.Ordinal);

		internal static void Load()
		{
			values.Clear();
			if (!File.Exists(path)) return;
			foreach (string line in File.ReadAllLines(path))
			{
				int eq = line.IndexOf('=');
				if (eq > 0) values[line.Substring(0, eq)] = int.Parse(line.Substring(eq + 1));
			}
		}

		public static int GetInt(string key)
		{
			int v;
			return values.TryGetValue(key, out v) ? v : 0;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
			// Each SetInt rewrites the whole file at once, whereas Unity keeps changes in memory
			// until PlayerPrefs.Save or quit.
			File.WriteAllLines(path, values.Select(kv => kv.Key + "=" + kv.Value));
		}
	}

	public static class Screen
	{
		internal static int w = 480, h = 320;
		public static int width { get { return w; } }
		public static int height { get { return h; } }
		internal static bool cursor = true;
		public static bool showCursor { set { cursor = value; } }
		/// <summary>
		/// Ignored in this stub; Unity switches the display mode.
		/// </summary>
		public static bool fullScreen { set { } }
		public static void SetResolution(int width, int height, bool fullscreen) { w = width; h = height; }
	}

	public static class QualitySettings
	{
		internal static int level = -1;
		public static void SetQualityLevel(int index, bool applyExpensiveChanges) { level = index; }
	}

	public static class RenderSettings
	{
		/// <summary>
		/// Ignored in this stub; Unity moves the distance where linear fog ends.
		/// </summary>
		public static float fogEndDistance { set { } }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	public enum KeyCode { UpArrow, DownArrow, LeftArrow, RightArrow, Escape }

	public struct Touch
	{
		internal TouchPhase p;
		internal Vector2 pos;
		internal int taps;
		public TouchPhase phase { get { return p; } }
		public Vector2 position { get { return pos; } }
		public int tapCount { get { return taps; } }
		/// <summary>
		/// Always 0 here, while Unity gives each finger on the screen its own id.
		/// </summary>
		public int fingerId { get { return 0; } }
	}

	// Device input, set by the player for each frame.
	public static class Input
	{
		internal static HashSet<string> held = new HashSet<string>(), down = new HashSet<string>(), up = new HashSet<string>();
		internal static Vector3 mouse, lastMouse;
		internal static bool mouseDown, mouseHeld;
		internal static List<Touch> touches = new List<Touch>();

		internal static void Reset()
		{
			held.Clear(); down.Clear(); up.Clear(); touches.Clear();
			mouse = lastMouse = Vector3.zero; mouseDown = mouseHeld = false;
		}

		internal static void NextFrame()
		{
			down.Clear(); up.Clear(); touches.Clear(); mouseDown = false; lastMouse = mouse;
		}

		static string Name(KeyCode k)
		{
			switch (k)
			{
				case KeyCode.UpArrow: return "up";
				case KeyCode.DownArrow: return "down";
				case KeyCode.LeftArrow: return "left";
				case KeyCode.RightArrow: return "right";
				default: return "escape";
			}
		}

		static float Pair(string neg, string neg2, string pos, string pos2)
		{
			return (held.Contains(pos) || held.Contains(pos2) ? 1 : 0) - (held.Contains(neg) || held.Contains(neg2) ? 1 : 0);
		}

		// Unity's default axes; the mouse axes are the mouse's move this frame.
		public static float GetAxis(string axisName)
		{
			switch (axisName)
			{
				// Keys give -1, 0 or 1 at once, without the gradual smoothing Unity's default
				// keyboard axes apply.
				case "Horizontal": return Pair("a", "left", "d", "right");
				case "Vertical": return Pair("s", "down", "w", "up");
				case "Mouse X": return (mouse.x - lastMouse.x) * 0.1f;
				case "Mouse Y": return (mouse.y - lastMouse.y) * 0.1f;
				case "Fire1": return mouseHeld ? 1 : 0;
				// An axis name not listed gives 0 here, unlike Unity, which throws for an axis
				// that is not set up.
				default: return 0;
			}
		}

		public static bool GetKeyDown(string name) { return down.Contains(name); }
		public static bool GetKeyDown(KeyCode key) { return down.Contains(Name(key)); }
		public static bool GetKey(string name) { return held.Contains(name); }
		public static bool GetKey(KeyCode key) { return held.Contains(Name(key)); }
		public static bool GetKeyUp(string name) { return up.Contains(name); }
		public static bool GetKeyUp(KeyCode key) { return up.Contains(Name(key)); }
		/// <summary>
		/// Only the left button (0) is tracked; buttons 1 and 2 always read false, unlike Unity.
		/// </summary>
		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
		public static bool GetMouseButton(int button) { return button == 0 && mouseHeld; }
		public static Vector3 mousePosition { get { return mouse; } }
		public static int touchCount { get { return touches.Count; } }
		public static Touch GetTouch(int index) { return touches[index]; }
	}
}
