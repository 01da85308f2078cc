// The start: does the host's part of the Unity engine, which is not rebuilt. It builds the scene with
// the project's scripts attached and wired as the inspector would, runs frames on the Unity stand-in,
// and plays the touch screen and the AR camera from commands on standard input (see README.md).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Builds the scene from Table in two passes. The first pass makes every object and adds its
/// components, and the second fills each script's public GameObject fields. The second pass runs
/// after every object exists, so a field can name any object in the scene.
/// </summary>
public static class Scene
{
	/// <summary>
	/// Build is registered under this name, and Start loads the scene by it.
	/// </summary>
	public const string Name = "Animals4D_New";
	/// <summary>
	/// One frame lasts a thirtieth of a second. The wait command turns seconds into frames with it,
	/// so 1 s is 30 frames.
	/// </summary>
	public const float FrameTime = 1f / 30;
	/// <summary>
	/// Ungrouped objects are keyed by their bare name, grouped ones by "Group/name", and each
	/// group's marker by "GroupTarget". Find and the found/lost commands look objects up here.
	/// </summary>
	public static readonly Dictionary<string, GameObject> objects = new Dictionary<string, GameObject>();

	// groups | objects: components. '.' is outside any group, '*' marks a GUI object (GUITexture,
	// GUIButtonScale, AudioSource), {G} is the group and {s} its button suffix; a later line for the
	// same object replaces an earlier one.
	const string Table = @"
.                                       | *Reset: Reset
.                                       | BoardLeft BoardRight: bord
.                                       | Word: WordBehaviour WireframeTrackableEventHandler
.                                       | Word/Letters: Renderer WireframeBehaviour
Bear Croco Elephant Hippo Rhino Lioness | ARPallet: BoxCollider AudioSource {G}_Activate_Tap
Bear Croco Elephant Hippo Rhino Lioness | DoorLeft DoorTop DoorRight DoorFront DoorBack {G}Base ARTrigger: Renderer
Bear Croco Elephant Hippo Rhino         | {G}: Renderer BoxCollider Animation AudioSource Tap_{G} Rotate_{G}
Bear Croco Elephant Hippo Rhino Lioness | *{G}GUI PinchButton RotateButton DarkScreen:
Bear Croco Elephant Hippo Rhino Lioness | *OkButton: Ok_GUI
Bear Croco Elephant Hippo Rhino Wolf    | *Camera_{s}: Camera_{G}
Bear Croco Elephant Hippo Rhino Wolf    | *Angry_{s}: Angry_{G}
Bear Croco Elephant Hippo Rhino Wolf    | *Cool_{s}: Cool_{G}
Bear Croco Elephant Hippo Rhino Wolf    | *Attack_{s}: Attack_{G}
Bear Croco Elephant Hippo Rhino Wolf    | *AboutME_{s} SpellMe_{s} ZooMode_{s}:
Rhino                                   | Rhino: Renderer BoxCollider Animation AudioSource Tap_Rhino Rotate_Rhino Pinch_Rhino
Rhino                                   | *AboutME_R: AboutMe_Rhino_Tap
Rhino                                   | *SpellMe_R: SpellMe_Rhino_Tap
Rhino                                   | *AboutMe_Rhino_UI SpellRhino:
Lioness                                 | Lioness: Renderer BoxCollider Animation AudioSource Tap_Lion Lioness_Pinch Rotate
Lioness                                 | *Camera_L: Lioness_Camera
Lioness                                 | *Angry_L: Angry_Lioness_New
Lioness                                 | *Cool_L: Cool_Lioness_New
Lioness                                 | *Attack_L: Attack_Lioness_New
Lioness                                 | *AboutME_L: AboutMe_Lioness
Lioness                                 | *SpellMe_L: SpellLionButton
Lioness                                 | *ZooMode_L AboutMe_Lioness_UI SpellMe_Lion:
Lioness                                 | *AboutMe_Lioness_UI/CloseAboutMe: Disable_AboutMe_Lioness
Lioness                                 | *SpellMe_Lion/CloseSpellMe: Disable_SpellMe_Lion
Lioness                                 | *LionessStart: Lioness_Activator
Lioness                                 | *Angry_L_Old: Angry_Lioness
Lioness                                 | *Cool_L_Old: Cool_Lioness
Lioness                                 | *Attack_L_Old: Attack_Lioness
Wolf                                    | Wolf: Renderer BoxCollider Animation Rotate_Wolf
Zebra                                   | Zebra: Renderer Rotate_Zebra
";
	/// <summary>
	/// Groups and Suffixes are parallel: index 4 gives Rhino and R. A group's index is also its
	/// column for 3D objects.
	/// </summary>
	static readonly string[] Groups = { "Bear", "Croco", "Elephant", "Hippo", "Rhino", "Lioness", "Wolf", "Zebra" };
	static readonly string[] Suffixes = { "B", "C", "E", "Hi", "R", "L", "W", "Z" };

	// Fields that name an object under another name; any other GameObject field gets the object of
	// its own name in its group, or outside any group.
	static readonly Dictionary<string, string> Aliases = new Dictionary<string, string> {
		{ "SpellMeRhinoGB", "SpellRhino" }, { "AboutMeRhino", "AboutMe_Rhino_UI" },
		{ "SpellMeLionGB", "SpellMe_Lion" }, { "SpellLion", "SpellMe_Lion" }, { "AboutMeLion", "AboutMe_Lioness_UI" },
	};

	/// <summary>
	/// Screen size is set before loading because Point and the GUI hit tests scale by it.
	/// </summary>
	public static void Start()
	{
		Screen.width = 1280;
		Screen.height = 720;
		// Outside a frame, LoadLevel loads at once, so Build has run by the next line.
		Engine.RegisterScene(Name, Build);
		Application.LoadLevel(Name);
		// One empty frame runs every Start and a first Update before the first command is read.
		Device.Frame();
	}

	static void Build()
	{
		// Build runs again on each load of the level, and the old, destroyed objects must not be
		// found.
		objects.Clear();
		// The tag lets Point and EasyTouch's picking find this camera. It stays at the origin, so
		// the positions below are relative to it.
		objects["Main Camera"] = new GameObject("Main Camera") { tag = "MainCamera" };
		objects["Main Camera"].AddComponent<Camera>();
		// EasyTouch is not stored in objects, so the commands can't reach it and its fields are
		// never wired.
		Attach(new GameObject("EasyTouch"), "EasyTouch J_EasyTouchTemplate J_EasyButtonTemplate J_EasyJoystickTemplate");

		// Group/path -> the object's line; a later line for the same object replaces it in place.
		Dictionary<string, (string group, string path, bool gui, string components)> lines = new Dictionary<string, (string, string, bool, string)>();
		// Splitting on both '|' and ':' gives the groups, the object names and the components. The
		// blank first and last lines have fewer than three parts and are skipped.
		foreach (string line in Table.Split('\n')) {
			string[] part = line.Split('|', ':');
			if (part.Length < 3) continue;
			// Every group is crossed with every object name on the line. A '.' group gives keys
			// such as "./Reset".
			foreach (string g in Words(part[0]))
				foreach (string n in Words(part[1].Replace("*", ""))) {
					// "." is not in Groups, so its suffix is empty.
					int i = Array.IndexOf(Groups, g);
					// On the line "*Camera_{s}: Camera_{G}", the group Bear gives path Camera_B
					// with component Camera_Bear.
					string s = i < 0 ? "" : Suffixes[i], path = n.Replace("{G}", g).Replace("{s}", s);
					// The later Rhino line replaces the shared "{G}" line for Rhino, so the model
					// also gets Pinch_Rhino. "*AboutME_R" likewise gives the empty AboutME_{s}
					// entry its script.
					lines[g + "/" + path] = (g, path, part[1].Contains('*'), part[2].Replace("{G}", g).Replace("{s}", s));
				}
		}
		// Counts the GUI objects made so far and gives each one the next grid cell.
		int cell = 0;
		// A parent must be made before its children, as Word comes before Word/Letters. Otherwise
		// the parent lookup below throws.
		foreach (var (group, path, gui, components) in lines.Values) {
			string[] names = path.Split('/');
			// A path keeps only its last segment as the name, so Word/Letters is stored as
			// "Letters".
			string name = names[names.Length - 1], key = group == "." ? name : group + "/" + name;
			int column = Array.IndexOf(Groups, group);
			// The first object of a group also makes the group's marker object, which is found or
			// lost as a whole.
			if (column >= 0 && !objects.ContainsKey(group + "Target")) {
				GameObject target = Attach(new GameObject(group + "Target"), "TrackableBehaviour WireframeTrackableEventHandler");
				target.GetComponent<TrackableBehaviour>().TrackableName = group;
				objects[group + "Target"] = target;
			}
			GameObject o = new GameObject(name);
			objects[key] = o;
			// A child hangs under the object named by its first path segment in the same group.
			if (names.Length > 1) o.transform.parent = objects[group == "." ? names[0] : group + "/" + names[0]].transform;
			else if (column >= 0) o.transform.parent = objects[group + "Target"].transform;
			if (gui) {
				// GUI objects each on their own spot of the upper screen, 48 pixels apart.
				o.transform.position = new Vector3((24 + 48 * (cell % 26)) / 1280f, (696 - 48 * (cell / 26)) / 720f, 0);
				cell++;
				Attach(o, "GUITexture GUIButtonScale AudioSource").GetComponent<GUIButtonScale>().scaleOnRatio1 = new Vector2(0.03f, 0.03f);
			} else {
				// 3D objects in the group's column, 10 units in front of the camera: the pallet below the model.
				o.transform.position = new Vector3(-8.75f + 2.5f * column, name == group ? -2 : name == "ARPallet" ? -4.5f : -3.5f, 10);
			}
			// AddComponent runs Awake and OnEnable at once on active objects. Those calls
			// therefore see the position but not yet the wired fields, which Start (run on the
			// first frame) does see.
			Attach(o, components);
		}
		// The found/lost commands reach this marker as "Word", because no WordTarget exists.
		objects["Word"].GetComponent<TrackableBehaviour>().TrackableName = "Word";
		objects["BoardLeft"].GetComponent<bord>().type = 1;
		objects["BoardRight"].GetComponent<bord>().type = 2;

		// Does the inspector's part: it sets every public GameObject field of every script.
		foreach (KeyValuePair<string, GameObject> entry in objects) {
			// Keys such as "BearTarget" have no '/'. Their group is null, so the lookup "/name"
			// misses and falls back to the ungrouped object.
			string group = entry.Key.Contains('/') ? entry.Key.Split('/')[0] : null;
			foreach (MonoBehaviour script in entry.Value.GetComponentsInChildren<MonoBehaviour>(true)) {
				// GetComponentsInChildren also returns the children's scripts. Skipping them wires
				// each script once, with its own object's group.
				if (script.gameObject != entry.Value) continue;
				foreach (FieldInfo field in script.GetType().GetFields())
					if (field.FieldType == typeof(GameObject)) {
						// someThing gets the group's own object, so Tap_Bear.someThing becomes
						// Bear/Bear. Aliases map a field to another object, so SpellMeRhinoGB on a
						// Rhino script gets Rhino/SpellRhino.
						string name = field.Name == "someThing" ? group : Aliases.TryGetValue(field.Name, out string alias) ? alias : field.Name;
						GameObject value;
						// An object of the same name in the script's own group wins over an
						// ungrouped one. If neither exists, the indexer throws and the build
						// stops.
						if (!objects.TryGetValue(group + "/" + name, out value)) value = objects[name];
						field.SetValue(script, value);
					}
			}
		}
	}

	/// <summary>
	/// Dropping empty entries removes the column padding of Table.
	/// </summary>
	static string[] Words(string text) { return text.Split(' ', StringSplitOptions.RemoveEmptyEntries); }

	/// <summary>
	/// Each name is looked up first in the project's assembly, then in Camera's assembly as given,
	/// then there with a "UnityEngine." prefix. A name found in none of them makes
	/// MakeGenericMethod throw.
	/// </summary>
	static GameObject Attach(GameObject o, string components)
	{
		MethodInfo add = typeof(GameObject).GetMethod("AddComponent");
		foreach (string n in Words(components))
			add.MakeGenericMethod(typeof(Rotate).Assembly.GetType(n) ?? typeof(Camera).Assembly.GetType(n) ?? typeof(Camera).Assembly.GetType("UnityEngine." + n)).Invoke(o, null);
		return o;
	}

	/// <summary>
	/// Run catches the ArgumentException and prints it as an error.
	/// </summary>
	public static GameObject Find(string path)
	{
		GameObject o;
		if (!objects.TryGetValue(path, out o)) throw new ArgumentException("no object " + path);
		return o;
	}
}

// The touch screen and the AR camera, played from commands.
public static class Device
{
	/// <summary>
	/// The touches last exactly this one frame, because the next call replaces them; an empty call
	/// means no finger is down.
	/// </summary>
	public static void Frame(params Touch[] touches)
	{
		Input.SetTouches(touches);
		Engine.Frame(Scene.FrameTime);
	}

	/// <summary>
	/// Only drag's Moved frame passes dy, as the finger's movement since the last frame.
	/// </summary>
	static Touch Finger(float x, float y, TouchPhase phase, float dy = 0)
	{
		return new Touch { position = new Vector2(x, y), deltaPosition = new Vector2(0, dy), phase = phase };
	}

	// The centre of the object's GUITexture, else where the main camera sees it.
	public static Vector3 Point(GameObject o)
	{
		Vector3 p = o.transform.position;
		if (o.GetComponent<GUITexture>() != null) return new Vector3(p.x * Screen.width, p.y * Screen.height, 0);
		return GameObject.FindGameObjectWithTag("MainCamera").camera.WorldToScreenPoint(p);
	}

	public static void Run(string line)
	{
		// Text after '#' is a comment, and blank lines do nothing.
		string[] w = line.Split('#')[0].Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return;
		try {
			switch (w[0]) {
			case "found":
			case "lost":
				GameObject target;
				// A group name reaches its marker object, and anything else is looked up by its
				// key, as with Word.
				if (!Scene.objects.TryGetValue(w[1] + "Target", out target)) target = Scene.Find(w[1]);
				// Only TRACKED and NOT_FOUND are ever reported, never DETECTED.
				target.GetComponent<TrackableBehaviour>().ReportStatus(w[0] == "found" ? TrackableBehaviour.Status.TRACKED : TrackableBehaviour.Status.NOT_FOUND);
				break;
			case "tap": {
				Vector3 p = Point(Scene.Find(w[1]));
				// Began then Ended, one frame (0.033 s) apart at the same spot, is a simple tap to
				// EasyTouch. TouchLogicV2 buttons react on the Began frame.
				Frame(Finger(p.x, p.y, TouchPhase.Began));
				Frame(Finger(p.x, p.y, TouchPhase.Ended));
				Console.WriteLine("tapped " + w[1] + " at " + Format(p));
				break;
			}
			case "drag": {
				Vector3 p = Point(Scene.Find(w[1]));
				// A positive dy moves the finger up. A drag of 10 pixels or less still counts as a
				// tap to EasyTouch.
				float dy = float.Parse(w[2], CultureInfo.InvariantCulture);
				Frame(Finger(p.x, p.y, TouchPhase.Began));
				Frame(Finger(p.x, p.y + dy, TouchPhase.Moved, dy));
				Frame(Finger(p.x, p.y + dy, TouchPhase.Ended));
				Console.WriteLine("dragged " + w[1] + " by " + dy + " pixels");
				break;
			}
			case "pinch": {
				Vector3 p = Point(Scene.Find(w[1]));
				// The fingers sit side by side around the point. The start gap of 40 plus any
				// closing amount keeps them from crossing. Five Moved frames each change the gap
				// by pixels/5, so -100 goes 140, 120, …, 40 and 50 goes 40, 50, …, 90. A pixels
				// value of 0 raises no pinch, only a cancel.
				float pixels = float.Parse(w[2], CultureInfo.InvariantCulture), d = 40 + Math.Max(0, -pixels);
				for (int step = 0; step <= 6; step++) {
					TouchPhase phase = step == 0 ? TouchPhase.Began : step == 6 ? TouchPhase.Ended : TouchPhase.Moved;
					if (step > 0 && step < 6) d += pixels / 5;
					Frame(Finger(p.x - d / 2, p.y, phase), Finger(p.x + d / 2, p.y, phase));
				}
				Console.WriteLine("pinched " + w[1] + " by " + pixels + " pixels");
				break;
			}
			case "wait": {
				double seconds = double.Parse(w[1], CultureInfo.InvariantCulture);
				// The time is rounded to whole frames: 1 s runs 30 frames, while 0.01 s or a
				// negative time runs none.
				for (int i = 0; i < Math.Round(seconds / Scene.FrameTime); i++) Frame();
				Console.WriteLine("waited " + seconds + " s");
				break;
			}
			case "show":
				Console.WriteLine(w[1] + ": " + Show(Scene.Find(w[1])));
				break;
			default:
				throw new ArgumentException("unknown command " + w[0]);
			}
		} catch (Exception e) when (e is ArgumentException || e is IndexOutOfRangeException || e is FormatException) {
			Console.WriteLine("Error: " + e.Message);
		}
	}

	static string Format(Vector3 v)
	{
		return string.Format(CultureInfo.InvariantCulture, "({0:F3}, {1:F3}, {2:F3})", v.x, v.y, v.z);
	}

	/// <summary>
	/// Parts follow the transform only for the components present. Clip is the last clip name asked
	/// for, and sound counts Play calls.
	/// </summary>
	public static string Show(GameObject o)
	{
		Transform t = o.transform;
		string text = "active=" + o.activeInHierarchy + " position=" + Format(t.position) + " rotation=" + Format(t.rotation.eulerAngles) + " scale=" + Format(t.localScale);
		if (o.animation != null) text += " clip=" + o.animation.playing;
		if (o.GetComponent<AudioSource>() != null) text += " sound=" + o.GetComponent<AudioSource>().plays;
		if (o.GetComponent<GUITexture>() != null) text += " gui=" + o.GetComponent<GUITexture>().enabled;
		if (o.GetComponent<Renderer>() != null) text += " renderer=" + o.GetComponent<Renderer>().enabled;
		if (o.GetComponent<Collider>() != null) text += " collider=" + o.GetComponent<Collider>().enabled;
		return text;
	}
}

public static class Program
{
	public static void Main()
	{
		// The scene must exist before the first command is run.
		Scene.Start();
		string line;
		while ((line = Console.ReadLine()) != null) Device.Run(line);
	}
}
