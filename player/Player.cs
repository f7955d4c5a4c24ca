// The start: a console program that plays the Unity player's part. It registers what each scene
// the scripts load must hold, fills what the inspector would have assigned with blank
// placeholders, sets the build flags from its arguments, then runs frames on the typed commands
// of the README, one a line, from standard input.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Player
{
	static int placeholders;

	public static void Main(string[] args)
	{
		Start(args);
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null) Command(line);
	}

	// Builds the first scene with the loader, its flags set before its Awake.
	public static void Start(string[] args)
	{
		Engine.Reset();
		placeholders = 0;
		tapEnd = -1;
		hosts.Clear();
		bool backup = args.Contains("--backup");
		Screen.w = args.Contains("IpadVersion") || args.Contains("PCVersion") || args.Contains("MacVersion") ? 1024 : 480;
		Screen.h = Screen.w == 1024 ? 768 : 320;
		Screen.cursor = true;
		QualitySettings.level = -1;
		Engine.scenes["LoadScene"] = () =>
		{
			AssassinLoadMainLoop loader = Make<AssassinLoadMainLoop>("AssassinLoadMainLoop");
			foreach (string flag in args.Where(a => !a.StartsWith("--")))
				typeof(AssassinLoadMainLoop).GetField(flag).SetValue(loader, true);
		};
		for (int i = 1; i <= 9; i++) Engine.scenes["SafariBundle" + i + "Scene"] = () => { };
		Type menu = Type.GetType("AssassinMenuMainLoop");
		Engine.scenes["SafariMenuScene"] = () =>
		{
			if (menu == null) return;
			Component m = Make(menu, "AssasinMenuMainLoop");
			// The shop's balance is an NGUI label.
			((Transform)menu.GetField("ShopSungaAmountTrans").GetValue(m)).gameObject.AddComponent<UILabel>();
			// The inspector's shop: twelve items (0, the Reedbuck, free), item N priced N Sunga.
			menu.GetField("ShopMaxItems").SetValue(m, 12);
			int[] cost = (int[])menu.GetField("ShopSQSungaCost").GetValue(m);
			for (int i = 0; i < cost.Length; i++) cost[i] = i;
			// The menu's GUI starts hidden: the script shows each part when its time comes.
			foreach (FieldInfo f in menu.GetFields()) if (f.GetValue(m) is GUIElement) ((GUIElement)f.GetValue(m)).enabled = false;
		};
		Type round = Type.GetType(backup ? "AssassinMainLoopBackUp" : "SafariIslandMainLoop");
		Engine.scenes["SafariMainBundleScene"] = () =>
		{
			Flock();
			if (round != null)
			{
				Component r = Make(round, "SafariMainLoop");
				// The joystick knobs rest in the middle of the range the game clamps a drag to: the
				// phone's 64 px knob at the screen's corner, the iPad's 128 px one above it.
				((GUITexture)round.GetField("JoystickImage").GetValue(r)).pixelInset = new Rect(0, 0, 64, 64);
				((GUITexture)round.GetField("Joystick128Image").GetValue(r)).pixelInset = new Rect(0, 256, 128, 128);
				// The jeep is parked 10 behind the older loop's player (who starts where the scene
				// puts him), on ground that is not here, so its body has no gravity. Points on it
				// ride with it: the seat, the exit by the door (within the 2 units that get the player
				// in), and the camera's target and the rifle's focus above it, clear of its hit box.
				Transform jeep = (Transform)round.GetField("JeepTrans").GetValue(r);
				jeep.position = new Vector3(0, 0, -10);
				jeep.rigidbody.useGravity = false;
				foreach (var p in new[] { Tuple.Create("JeepAssassinTrans", 0f, 0f), Tuple.Create("JeepAssassinExitTrans", -1.5f, 0f), Tuple.Create("SmoothFollowJeepTarget", 0f, 2f), Tuple.Create("CameraRifleFocusTransform", 0f, 2f) })
				{
					Transform t = (Transform)round.GetField(p.Item1).GetValue(r);
					t.SetParentLocal(jeep);
					t.localPosition = new Vector3(p.Item2, p.Item3, 0);
				}
				// The inspector's quests: tier N of each animal's quest is worth 10N XP.
				foreach (FieldInfo f in round.GetFields().Where(f => f.Name.StartsWith("Quest") && f.Name.EndsWith("XPValue")))
					f.SetValue(r, 10 * (f.Name[f.Name.Length - 8] - '0'));
				// Its GUI starts hidden too: the round shows its HUD itself.
				foreach (FieldInfo f in round.GetFields())
					foreach (GUIElement e in (f.GetValue(r) as System.Array ?? new[] { f.GetValue(r) }).OfType<GUIElement>()) e.enabled = false;
			}
		};
		foreach (string name in Engine.scenes.Keys.ToList())
		{
			Action build = Engine.scenes[name];
			Engine.scenes[name] = () => { build(); Engine.output.WriteLine("scene " + name + " loaded"); };
		}
		Engine.LoadScene("LoadScene");
	}

	// The seagull flock: a Core with three waypoint paths (each group's children, in order, are
	// its waypoints) and three gulls, each with a rigidbody without gravity, a hit box and an
	// animated child flying in a loop.
	static void Flock()
	{
		GameObject core = new GameObject("Core");
		Core flock = core.AddComponent<Core>();
		flock.waypointGroups = new Transform[3];
		for (int i = 0; i < 3; i++)
		{
			GameObject group = new GameObject("SeagullPath" + (i + 1));
			group.transform.SetParentLocal(core.transform);
			group.transform.localPosition = new Vector3(100 * i - 100, 30 + 10 * i, 60);
			for (int j = 0; j < 3; j++)
			{
				GameObject point = new GameObject("SeagullPath" + (i + 1) + "Waypoint" + (j + 1));
				point.transform.SetParentLocal(group.transform);
				point.transform.localPosition = new Vector3(j == 1 ? 40 : 0, 0, j == 2 ? 40 : 0);
			}
			flock.waypointGroups[i] = group.transform;
		}
		Engine.Add(core);
		for (int i = 1; i <= 3; i++)
		{
			GameObject gull = new GameObject("Seagull" + i);
			gull.transform.position = new Vector3(100 * i - 200, 40, 40);
			SeagullAI ai = gull.AddComponent<SeagullAI>();
			gull.AddComponent<Rigidbody>().useGravity = false;
			gull.AddComponent<Collider>();
			ai.anim = new GameObject("anim");
			ai.anim.transform.SetParentLocal(gull.transform);
			Animation fly = ai.anim.AddComponent<Animation>();
			fly["fly"].wrapMode = WrapMode.Loop;
			fly.Play("fly");
			Engine.Add(gull);
		}
	}

	// A scene object with a script, whose inspector fields get placeholders.
	static T Make<T>(string name) where T : Component { return (T)Make(typeof(T), name); }

	static Component Make(Type type, string name)
	{
		GameObject go = new GameObject(name);
		Engine.Add(go);
		Component c = go.AddComponent(type);
		Fill(c);
		// Each hit box rides on its animal, at its centre.
		GameObject animal;
		foreach (KeyValuePair<string, GameObject> h in hosts.Where(h => h.Key.Contains("ColObj")))
			if (hosts.TryGetValue(h.Key.Replace("ColObj", "Obj"), out animal))
			{
				h.Value.transform.SetParentLocal(animal.transform);
				h.Value.transform.localPosition = Vector3.zero;
			}
		return c;
	}

	// Arrays the scene sizes beyond the script's own allocation, by a part of the field's name: the
	// round keeps 7 reedbuck and 5 zebra and wildebeest (each of their per-animal arrays), draws
	// the player's spawn point from 22 and drives the jeep with the first of its Cars.
	static readonly Dictionary<string, int> Lengths = new Dictionary<string, int> { { "ReedBuck", 7 }, { "Zebra", 5 }, { "WildeBeast", 5 }, { "WildeBeest", 5 }, { "HumanSpawnTransform", 22 }, { "Cars", 1 } };

	static void Fill(Component c)
	{
		foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
		{
			Type t = f.FieldType;
			int length = Lengths.Where(l => f.Name.Contains(l.Key)).Select(l => l.Value).DefaultIfEmpty(0).Max();
			System.Array given = t.IsArray ? (System.Array)f.GetValue(c) ?? System.Array.CreateInstance(t.GetElementType(), 0) : null;
			if (given != null && given.Length < length)
			{
				System.Array longer = System.Array.CreateInstance(t.GetElementType(), length);
				System.Array.Copy(given, longer, given.Length);
				f.SetValue(c, longer);
			}
			if (t == typeof(LayerMask)) f.SetValue(c, new LayerMask { value = -1 });
			else if (t.IsArray && typeof(UnityEngine.Object).IsAssignableFrom(t.GetElementType()))
			{
				System.Array a = (System.Array)f.GetValue(c) ?? System.Array.CreateInstance(t.GetElementType(), 0);
				for (int i = 0; i < a.Length; i++)
					if (a.GetValue(i) == null) a.SetValue(Placeholder(t.GetElementType(), f.Name, i), i);
				// Spawn points stand 50 apart in a row, pick-up spots in a row 25 beside it and the quest
				// scrolls' places in a row 25 on its other side, so that a draw for one far from the
				// player or from an animal finds one.
				bool pickUp = f.Name.Contains("CanTrans") || f.Name.Contains("ClipTrans"), quest = f.Name.Contains("QuestPlace");
				if ((f.Name.Contains("Spawn") || pickUp || quest) && t.GetElementType() == typeof(Transform))
					for (int i = 0; i < a.Length; i++) ((Transform)a.GetValue(i)).position = new Vector3(50 * i, 0, pickUp ? 25 : quest ? -25 : 0);
				f.SetValue(c, a);
			}
			else if (typeof(UnityEngine.Object).IsAssignableFrom(t) && f.GetValue(c) == null)
				f.SetValue(c, Placeholder(t, f.Name, -1));
		}
	}

	// Fields the scene holds on one object (element by element for arrays): the player's object,
	// its transform, character controller, hips, the hand gun's aim point and the point the lion and
	// crocodile attack; the driven jeep (its object, transform, rigidbody and car script); the game's camera
	// (the one the jeep's follow and the rifle's scope move and fire from); the rifle's bullet and
	// its camera; each animal's object, transform and nav agent (the crocodile's jaws, each scarab's
	// look-at point); each animal's hit box (its collider object, transform and rigidbody).
	static readonly string[][] OneObject = new[] { new[] { "AssassinObj", "AssassinTransform", "OurCharacterController", "AssassinHips", "FireAssAimTargetTrans", "LionAttackTransform", "CrocodileAttackTransform" },
		new[] { "JeepOnObj", "JeepTrans", "JeepRigidBody", "OurCar", "OurJCar" }, new[] { "GameCamera", "cam", "CameraTransform", "SmoothFollowCameraTransform" }, new[] { "RifleBulletObj", "RifleBulletTransform", "RifleBulletCamera" } }
		.Concat(new[] { "Elephant", "Rhino", "Giraffe", "Lioness", "ReedBuck", "Zebra", "WildeBeast", "Lion", "Crocodile", "Monkey", "Meerkat" }.Select(a => new[] { a + "Obj", a, a + "NavAgent" }))
		.Concat(new[] { new[] { "CrocodileObj", "CrocodileJawsTransform" }, new[] { "ScarabObj", "ScarabTransform", "ScarabLookAt" } })
		.Concat(new[] { "Elephant", "Rhino", "Giraffe", "Lioness", "ReedBuck", "Zebra", "WildeBeast", "Lion", "Crocodile", "Scarab", "Monkey", "Meerkat" }.Select(a => new[] { a + "ColObj", a + "ColTrans", a + "Rigidbody" })).ToArray();
	static Dictionary<string, GameObject> hosts = new Dictionary<string, GameObject>();

	// A blank object named after the field, with the component the field needs. Each GUI element
	// gets its own spot off the screen, so that a click by name hits it alone until the game
	// lays it out; a texture is opaque white, a rigidbody a kinematic hit box.
	static UnityEngine.Object Placeholder(Type t, string field, int index)
	{
		string name = field + (index < 0 ? "" : index.ToString());
		// A script field points at the scene's script of that type, where there is one.
		Component script = Engine.objects.SelectMany(g => g.components).FirstOrDefault(c => c is MonoBehaviour && t.IsInstanceOfType(c));
		if (script != null) return script;
		if (!typeof(Component).IsAssignableFrom(t) && t != typeof(GameObject))
		{
			UnityEngine.Object o = (UnityEngine.Object)Activator.CreateInstance(t);
			o.name = name;
			return o;
		}
		string[] together = OneObject.FirstOrDefault(g => g.Contains(field));
		string key = together == null ? null : together[0] + Math.Max(index, 0);
		GameObject go;
		if (key == null || !hosts.TryGetValue(key, out go))
		{
			go = new GameObject(together == null ? name : together[0] + (index < 0 ? "" : index.ToString()));
			new GameObject(go.name + "Child").transform.SetParentLocal(go.transform);
			Engine.Add(go);
			if (key != null) hosts[key] = go;
		}
		// A hit box has its collider also where the script holds no rigidbody for it (the older loop).
		if (together != null && together[0].EndsWith("ColObj") && go.GetComponent<Collider>() == null) go.AddComponent<Collider>();
		if (t == typeof(GameObject)) return go;
		if (t == typeof(Transform)) return go.transform;
		Component c = go.AddComponent(t);
		int k = placeholders++;
		if (c is GUITexture)
		{
			((GUITexture)c).pixelInset = new Rect(-10000 - 40 * k, -10000, 32, 32);
			((GUITexture)c).color = new Color(1, 1, 1, 1);
		}
		if (c is GUIText) ((GUIText)c).pixelOffset = new Vector2(-10000 - 40 * k, -20000);
		if (c is Rigidbody)
		{
			((Rigidbody)c).isKinematic = true;
			if (go.GetComponent<Collider>() == null) go.AddComponent<Collider>();
		}
		return c;
	}

	// One typed command; see the README.
	public static void Command(string line)
	{
		string[] w = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return;
		TextWriter o = Engine.output;
		// A key's name may have two words, as Unity's "left shift".
		string key = string.Join(" ", w.Skip(1));
		switch (w[0])
		{
			case "frames":
				for (int i = int.Parse(w[1]); i > 0 && !Engine.quit; i--) Engine.Frame();
				break;
			case "key":
				Input.down.Add(key); Input.held.Add(key);
				Engine.Frame();
				Input.held.Remove(key); Input.up.Add(key);
				break;
			case "hold":
				Input.down.Add(key); Input.held.Add(key);
				break;
			case "release":
				Input.held.Remove(key); Input.up.Add(key);
				break;
			case "mouse":
				Input.mouse = Point(w, 1);
				break;
			case "click":
				Input.mouse = Point(w, 1);
				Input.mouseDown = Input.mouseHeld = true;
				Engine.Frame();
				Input.mouseHeld = false;
				break;
			case "touch":
				Finger(w[1], Point(w, 2));
				break;
			case "tap":
				Finger("began", Point(w, 1));
				Finger("ended", Point(w, 1));
				break;
			case "send":
			case "place":
				GameObject named = GameObject.Find(w[1]);
				if (named == null) o.WriteLine(w[1] + " not found");
				else if (w[0] == "send") named.SendMessage(w[2], w.Length > 3 ? w[3] : null);
				else named.transform.position = new Vector3(F(w[2]), F(w[3]), F(w[4]));
				break;
			case "screen":
				o.WriteLine("screen " + Screen.width + "x" + Screen.height + " cursor " + (Screen.cursor ? "shown" : "hidden"));
				foreach (GUIElement e in Engine.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<GUIElement>()
					.Where(e => e.enabled).OrderBy(e => e.name, StringComparer.Ordinal))
				{
					GUITexture t = e as GUITexture;
					if (t != null) o.WriteLine("texture " + t.name + " at " + t.pixelInset.x + "," + t.pixelInset.y + " size " + t.pixelInset.width + "x" + t.pixelInset.height + " alpha " + t.color.a);
					else o.WriteLine("text " + e.name + " \"" + ((GUIText)e).text + "\"");
				}
				break;
			case "prefs":
				foreach (KeyValuePair<string, int> kv in PlayerPrefs.values) o.WriteLine(kv.Key + "=" + kv.Value);
				break;
			case "show":
				GameObject go = Engine.objects.FirstOrDefault(g => g.name == w[1]);
				if (go == null) { o.WriteLine(w[1] + " not found"); break; }
				o.WriteLine(go.name + " active " + go.activeInHierarchy + " at " + go.transform.position);
				foreach (Component c in go.components.Where(c => !(c is Transform)))
				{
					string s = "  " + c.GetType().Name;
					if (c is Behaviour) s += ((Behaviour)c).enabled ? " enabled" : " disabled";
					if (c.State() != null) s += " " + c.State();
					o.WriteLine(s);
				}
				break;
			default:
				o.WriteLine("unknown command: " + w[0]);
				break;
		}
	}

	static float F(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	// X Y, or the centre of the named GUI element.
	static Vector3 Point(string[] w, int at)
	{
		if (w.Length > at + 1) return new Vector3(F(w[at]), F(w[at + 1]), 0);
		GUIElement e = Engine.objects.Where(g => g.name == w[at]).SelectMany(g => g.components).OfType<GUIElement>().First();
		Rect r = e.ScreenRect();
		return new Vector3(r.x + r.width / 2 + e.transform.position.x * Screen.width, r.y + r.height / 2 + e.transform.position.y * Screen.height, 0);
	}

	// As on a handheld, a touch that begins within 0.3 s of the last one's end, near it, counts
	// one tap more (tapCount).
	static int taps;
	static float tapEnd = -1;
	static Vector3 tapAt;

	static void Finger(string phase, Vector3 p)
	{
		TouchPhase ph = (TouchPhase)Enum.Parse(typeof(TouchPhase), phase, true);
		if (ph == TouchPhase.Began) taps = Time.time - tapEnd <= 0.3f && Vector3.Distance(p, tapAt) < 30 ? taps + 1 : 1;
		if (ph == TouchPhase.Ended) { tapEnd = Time.time; tapAt = p; }
		Input.touches.Add(new Touch { p = ph, pos = new Vector2(p.x, p.y), taps = taps });
		// As on a handheld, the touch moves the mouse too (its position and the Mouse X/Y axes).
		Input.mouse = p;
		Engine.Frame();
	}
}
