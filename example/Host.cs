// The host's command loop: typed commands stand for a player's taps and the physics engine's contacts;
// show, prefs and where print what is up.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Launch must run before any Run. Each Run line is one command, and a line with missing words, bad
/// numbers or unknown names throws.
/// </summary>
public static class Host {
	// Starts the game as a new launch: fresh prefabs, level 1 built and run for a frame.
	public static void Launch() {
		// Invariant culture makes float.Parse read 0.5, and makes printed vectors and numbers use
		// a dot, on any machine locale.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		PlayerLoop.BuildLevel = Levels.Build;
		PlayerLoop.quit = false;
		Time.timeScale = 1f;
		// Clearing the prefabs first makes Levels.Build make the bikes and rider anew, so their
		// fields start from the built values again.
		Levels.Forget();
		PlayerLoop.Load(1);
		Step();
	}

	// One frame, and the first frame of a level that it loaded.
	public static void Step() {
		if (PlayerLoop.Frame()) PlayerLoop.Frame();
	}

	/// <summary>
	/// Empty or blank lines do nothing. Commands that change the game end with one Step so that a
	/// frame sees the change. The wait command runs its own frames, and show, prefs and where only
	/// print.
	/// </summary>
	public static void Run(string line) {
		string[] words = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		switch (words[0]) {
		case "wait":
			// The wait time becomes a rounded whole number of frames. With a frame time of 0.02,
			// wait 1 runs 50 steps and wait 0.01 runs none. The loop stops early once the game
			// quits.
			for (int i = (int)Math.Round(float.Parse(words[1]) / PlayerLoop.frameTime); i > 0 && !PlayerLoop.quit; i--) Step();
			return;
		case "key":
			// Key names match KeyCode members ignoring case, so key space and key Space are the
			// same. An unknown name throws.
			PlayerLoop.nextKey = (KeyCode)Enum.Parse(typeof(KeyCode), words[1], true);
			break;
		case "touch":
			// A touch is one horizontal swipe: a single moved touch whose delta is the given x,
			// with 0 in y.
			PlayerLoop.nextTouches = new Touch[] { new Touch { phase = TouchPhase.Moved, deltaPosition = new Vector2(float.Parse(words[1]), 0) } };
			break;
		case "move":
			Named(words[1]).transform.position = new Vector3(float.Parse(words[2]), float.Parse(words[3]), float.Parse(words[4]));
			break;
		case "turn":
			Named(words[1]).transform.rotation = Quaternion.Euler(float.Parse(words[2]), float.Parse(words[3]), float.Parse(words[4]));
			break;
		case "hit":
			// The command hit A B sends OnCollisionEnter to every component of A, with a collision
			// whose transform is B's. Nothing is sent to B.
			Collision collision = new Collision { transform = Named(words[2]).transform };
			foreach (Component c in Named(words[1]).GetComponents<Component>()) PlayerLoop.Send(c, "OnCollisionEnter", collision);
			break;
		case "enter":
		case "exit":
			GameObject other = Named(words[2]);
			// B gets a Collider if it has none, so the trigger message has one to carry. The added
			// collider stays on B.
			Collider collider = other.GetComponent<Collider>() ?? other.AddComponent<Collider>();
			foreach (Component c in Named(words[1]).GetComponents<Component>()) PlayerLoop.Send(c, words[0] == "enter" ? "OnTriggerEnter" : "OnTriggerExit", collider);
			break;
		case "show":
			Show();
			return;
		case "prefs":
			foreach (KeyValuePair<string, string> p in PlayerPrefs.All()) Console.WriteLine(p.Key + " = " + p.Value);
			return;
		case "where":
			// Unlike the other commands, where takes the rest of the line as the name, so names
			// with spaces such as Main Camera can be found.
			string name = string.Join(" ", words, 1, words.Length - 1);
			Transform t = Named(name).transform;
			Console.WriteLine(name + " at " + t.position + " turned " + t.rotation.eulerAngles);
			return;
		default:
			Call(words);
			break;
		}
		Step();
	}

	/// <summary>
	/// GameObject.Find sees only active objects. The throw turns a missing or hidden object into an
	/// error for the command.
	/// </summary>
	static GameObject Named(string name) {
		GameObject o = GameObject.Find(name);
		if (o == null) throw new ArgumentException("no active object named " + name);
		return o;
	}

	// Class.Method [arg]: the public method on the active component of that class, as a button calls it.
	static void Call(string[] words) {
		string[] parts = words[0].Split('.');
		if (parts.Length != 2) throw new ArgumentException("unknown command " + words[0]);
		Component target = null;
		// Every active object is scanned and the last matching component wins. A disabled
		// Behaviour is skipped, while a component that is not a Behaviour always counts.
		foreach (GameObject o in PlayerLoop.Objects) {
			if (!o.activeInHierarchy) continue;
			foreach (Component c in o.GetComponents<Component>()) {
				if (c.GetType().Name == parts[0] && !(c is Behaviour && !((Behaviour)c).enabled)) target = c;
			}
		}
		if (target == null) throw new ArgumentException("no active " + parts[0]);
		// The first public method with that name and one parameter per remaining word is taken,
		// inherited ones included. Each word is converted to its parameter's type, so a trailing 2
		// reaches an int parameter as the int 2.
		MethodInfo method = target.GetType().GetMethods().FirstOrDefault(m => m.Name == parts[1] && m.GetParameters().Length == words.Length - 1);
		if (method == null) throw new ArgumentException(parts[0] + " has no public " + parts[1] + " taking " + (words.Length - 1) + " argument(s)");
		object[] args = method.GetParameters().Select((p, i) => Convert.ChangeType(words[i + 1], p.ParameterType, CultureInfo.InvariantCulture)).ToArray();
		PlayerLoop.Send(target, parts[1], args);
	}

	// The UI that is up: each active panel, text, toggle and slider of the level's scripts, by field name.
	public static void Show() {
		Console.WriteLine("level " + Application.loadedLevel + ", timeScale " + Time.timeScale + ", volume " + AudioListener.volume + (RenderSettings.skybox != null ? ", skybox " + RenderSettings.skybox.name : ""));
		foreach (GameObject o in PlayerLoop.Objects.ToArray()) {
			if (!o.activeInHierarchy) continue;
			foreach (Component c in o.GetComponents<Component>()) {
				// Only scripts are listed, and a script with nothing to show prints no heading.
				if (!(c is MonoBehaviour)) continue;
				List<string> lines = new List<string>();
				ShowFields(c, "", lines);
				if (lines.Count == 0) continue;
				Console.WriteLine(c.GetType().Name + ":");
				foreach (string l in lines) Console.WriteLine("  " + l);
			}
		}
	}

	static void ShowFields(object target, string prefix, List<string> lines) {
		// Each public instance field is shown. An array field shows one line per element, named
		// like skins[2], and a null field shows nothing.
		foreach (FieldInfo f in target.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)) {
			object value = f.GetValue(target);
			Array array = value as Array;
			if (array != null) {
				for (int i = 0; i < array.Length; i++) ShowValue(array.GetValue(i), prefix + f.Name + "[" + i + "]", lines);
			} else {
				ShowValue(value, prefix + f.Name, lines);
			}
		}
	}

	static void ShowValue(object value, string name, List<string> lines) {
		Component c = value as Component;
		GameObject o = c != null ? c.gameObject : value as GameObject;
		// A field whose object, or whose component's object, is inactive is left out, so only what
		// is up is listed.
		if (o != null && !o.activeInHierarchy) return;
		Animator animator = o != null ? o.GetComponent<Animator>() : null;
		string playing = animator != null && animator.enabled && animator.state != "" ? ", playing " + animator.state : "";
		// A GameObject field shows its own Image's sprite, with overrideSprite winning over
		// sprite. The word up means no sprite, and a sprite without a name prints as its size,
		// like 64x64.
		Image image = value is GameObject ? o.GetComponent<Image>() : value as Image;
		Sprite s = image == null ? null : image.overrideSprite != null ? image.overrideSprite : image.sprite;
		if (value is GameObject || ((value is Button || value is Image) && ((Behaviour)value).enabled)) {
			lines.Add(name + ": " + (s == null ? "up" : "sprite " + (string.IsNullOrEmpty(s.name) ? (int)s.rect.width + "x" + (int)s.rect.height : s.name)) + playing);
		} else if (value is Text && ((Text)value).enabled) {
			lines.Add(name + ": \"" + ((Text)value).text.Replace("\n", "\\n") + "\"");
		} else if (value is Toggle) {
			lines.Add(name + ": " + (((Toggle)value).isOn ? "on" : "off"));
		} else if (value is Slider) {
			lines.Add(name + ": " + ((Slider)value).value.ToString("0.##"));
		} else if (value != null && value.GetType().IsNested && value.GetType().IsClass && !(value is UnityEngine.Object)) {
			ShowFields(value, name + ".", lines);
		}
	}
}
