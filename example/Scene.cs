/*
 * Builds a scene from the scripts named on the command line, then drives it one text command at a
 * time. The constructor puts each script on an inactive object under one root, lets Wire and Get
 * fill the null object fields through the shared wired cache, turns on the made objects before the
 * scripts and runs a frame. Run splits a line into words and dispatches it; Target turns
 * Script.member into a loaded instance or a type's statics.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does Unity's part for a scene of scripts: one object per script under one parent object, the
/// fields a scene would wire filled, then everything activated and started. Run takes the host's
/// commands (README).
/// </summary>
public class Scene
{
	/// <summary>
	/// FindType searches only the assembly that defines MonoBehaviour, so a script or type is found
	/// only if it is built into that assembly.
	/// </summary>
	static readonly Assembly scripts = typeof (MonoBehaviour).Assembly;

	/// <summary>
	/// Scripts named on the command line, in order; Get hands out the first one whose type fits a
	/// field.
	/// </summary>
	readonly List<MonoBehaviour> loaded = new List<MonoBehaviour> ();
	/// <summary>
	/// Every object Show lists: one per script and one per object Get makes, but not the root or
	/// the parents.
	/// </summary>
	readonly List<GameObject> objects = new List<GameObject> ();
	readonly Dictionary<string, object> wired = new Dictionary<string, object> ();
	/// <summary>
	/// Objects carrying components made for fields; the constructor turns them on before the
	/// scripts.
	/// </summary>
	readonly List<GameObject> made = new List<GameObject> ();

	// How many words each command needs after its name.
	static readonly Dictionary<string, int> needs = new Dictionary<string, int> {
		{ "call", 1 }, { "set", 2 }, { "send", 1 }, { "prefs", 2 }, { "intprefs", 2 }, { "pref", 2 },
		{ "key", 1 }, { "swipe", 4 }, { "focus", 1 }, { "pause", 1 }, { "network", 1 }, { "wait", 1 }
	};

	/// <summary>
	/// Everything stays inactive until all wiring is done, so no script is turned on before its
	/// wirable fields are filled. A name that is not a MonoBehaviour subclass is reported and
	/// skipped.
	/// </summary>
	public Scene (params string[] scriptNames)
	{
		GameObject root = new GameObject ("Scene");
		foreach (string name in scriptNames) {
			Type type = FindType (name);
			if (type == null || !type.IsSubclassOf (typeof (MonoBehaviour))) {
				Console.WriteLine ("No script named " + name);
				continue;
			}
			GameObject o = new GameObject (name);
			o.SetActive (false);
			o.transform.parent = root.transform;
			objects.Add (o);
			o.AddComponent<AudioSource> ();
			o.AddComponent<Rigidbody> ();
			loaded.Add ((MonoBehaviour)o.AddComponent (type));
		}
		foreach (MonoBehaviour script in loaded) {
			Wire (script);
		}
		foreach (GameObject o in made) {
			o.SetActive (true);
		}
		foreach (MonoBehaviour script in loaded) {
			script.gameObject.SetActive (true);
		}
		Engine.Frame ();
	}

	/// <summary>
	/// When two types share a short name, the first one in GetTypes order wins.
	/// </summary>
	static Type FindType (string name)
	{
		return scripts.GetTypes ().FirstOrDefault (t => t.FullName == name || t.Name == name);
	}

	static bool Wirable (Type type)
	{
		return type == typeof (GameObject) || type == typeof (AudioClip) || type.IsSubclassOf (typeof (Component));
	}

	// Fills each public field of these kinds that the component leaves empty; an unsized array gets five entries.
	void Wire (Component component)
	{
		foreach (FieldInfo field in component.GetType ().GetFields (BindingFlags.Public | BindingFlags.Instance)) {
			Type type = field.FieldType;
			if (type.IsArray && Wirable (type.GetElementType ())) {
				// Example: a null Button[] buttons becomes five slots, buttons[0] to buttons[4],
				// each a separate object; a preset array keeps its length and only its null slots
				// are filled.
				Array array = (Array)field.GetValue (component) ?? Array.CreateInstance (type.GetElementType (), 5);
				for (int i = 0; i < array.Length; i++) {
					if (array.GetValue (i) == null) {
						array.SetValue (Get (field.Name + "[" + i + "]", type.GetElementType ()), i);
					}
				}
				field.SetValue (component, array);
			} else if (Wirable (type) && field.GetValue (component) == null) {
				field.SetValue (component, Get (field.Name, type));
			}
		}
	}

	// The same field name (any case) gives the same object; a loaded script serves its own type.
	object Get (string name, Type type)
	{
		string key = name.ToLowerInvariant () + " " + type.FullName;
		object found;
		if (wired.TryGetValue (key, out found)) {
			return found;
		}
		// IsInstanceOfType lets a field of a base type, such as MonoBehaviour, get the first
		// loaded script that fits.
		found = loaded.FirstOrDefault (s => type.IsInstanceOfType (s));
		if (found == null && type == typeof (AudioClip)) {
			found = new AudioClip { name = name };
		}
		if (found == null) {
			// A plain GameObject field gets this inactive object and is not put in made, so it
			// stays hidden.
			GameObject parent = new GameObject (name + " parent");
			GameObject o = new GameObject (name);
			o.SetActive (false);
			o.transform.parent = parent.transform;
			objects.Add (o);
			found = o;
			if (type != typeof (GameObject)) {
				made.Add (o);
				found = o.AddComponent (type);
			}
		}
		// Cached before Wire, so a component whose fields lead back to this key gets this object
		// rather than recursing.
		wired [key] = found;
		if (found is Component && !(found is MonoBehaviour && loaded.Contains ((MonoBehaviour)found))) {
			Wire ((Component)found);
		}
		return found;
	}

	/// <summary>
	/// Runs one command; a line it cannot run is answered with one line saying why.
	/// </summary>
	public void Run (string line)
	{
		// Quoted text is one word: "a \"b\" c" gives a "b" c; only escaped quotes are unescaped,
		// and "" gives an empty word.
		List<string> words = Regex.Matches (line, "\"((?:[^\"\\\\]|\\\\.)*)\"|(\\S+)")
			.Select (m => m.Groups [1].Success ? m.Groups [1].Value.Replace ("\\\"", "\"") : m.Value).ToList ();
		if (words.Count == 0) {
			return;
		}
		string[] args = words.Skip (1).ToArray ();
		int need;
		// Only the minimum is checked; every command but call and send ignores extra words, and
		// show takes none or one.
		if (needs.TryGetValue (words [0], out need) && args.Length < need) {
			Console.WriteLine ("Missing arguments: " + line);
			return;
		}
		try {
			switch (words [0]) {
			case "call":
				Call (args [0], args.Skip (1).ToArray ());
				break;
			case "set":
				Set (args [0], args [1]);
				break;
			case "send":
				Send (args);
				break;
			case "prefs":
				// The value is split at commas, so no entry can hold one; an empty quoted value
				// stores one empty entry here and fails int.Parse for intprefs.
				PlayerPrefsX.SetStringArray (Term (typeof (PlayerPrefTerms), args [0]), args [1].Split (','));
				break;
			case "intprefs":
				PlayerPrefsX.SetIntArray (Term (typeof (PlayerPrefTerms), args [0]), args [1].Split (',').Select (int.Parse).ToArray ());
				break;
			case "pref":
				PlayerPrefs.SetString (Term (typeof (PlayerPrefTerms), args [0]), args [1]);
				break;
			case "key":
				Engine.Key ((KeyCode)Enum.Parse (typeof (KeyCode), args [0], true));
				break;
			case "swipe":
				float[] p = args.Take (4).Select (a => float.Parse (a, CultureInfo.InvariantCulture)).ToArray ();
				Engine.Swipe (new Vector2 (p [0], p [1]), new Vector2 (p [2], p [3]));
				break;
			case "focus":
				Engine.Send ("OnApplicationFocus", bool.Parse (args [0]));
				break;
			case "pause":
				Engine.Send ("OnApplicationPause", bool.Parse (args [0]));
				break;
			case "network":
				Application.internetReachability = args [0] == "off" ? NetworkReachability.NotReachable : NetworkReachability.ReachableViaLocalAreaNetwork;
				break;
			case "wait":
				Engine.Run (float.Parse (args [0], CultureInfo.InvariantCulture));
				break;
			case "show":
				if (args.Length == 0) {
					Show ();
				} else {
					ShowStatics (args [0]);
				}
				break;
			default:
				Console.WriteLine ("Unknown command: " + words [0]);
				break;
			}
		} catch (TargetInvocationException e) {
			Console.WriteLine (e.InnerException.GetType ().Name + ": " + e.InnerException.Message);
		} catch (Exception e) {
			Console.WriteLine (e.GetType ().Name + ": " + e.Message);
		}
	}

	// "X.member": a loaded script, else a type's static member.
	object Target (string path, out Type type, out string member)
	{
		// With no dot, Substring gets -1 and throws, which Run prints; the last dot splits, so
		// Namespace.Type.member works through FindType.
		int dot = path.LastIndexOf ('.');
		string name = path.Substring (0, dot);
		member = path.Substring (dot + 1);
		MonoBehaviour script = loaded.FirstOrDefault (s => s.GetType ().Name == name);
		type = script != null ? script.GetType () : FindType (name);
		if (type == null) {
			throw new ArgumentException ("no script or type named " + name);
		}
		return script;
	}

	// A loaded script's public members and its type's static ones; a type's static ones alone.
	static BindingFlags Members (object target)
	{
		return BindingFlags.Public | BindingFlags.Static | (target == null ? 0 : BindingFlags.Instance);
	}

	void Call (string path, string[] args)
	{
		Type type;
		string name;
		object target = Target (path, out type, out name);
		// The first method of that name whose parameters past the given words are all optional
		// wins; argument types play no part.
		MethodInfo method = type.GetMethods (Members (target)).FirstOrDefault (m => m.Name == name && args.Length <= m.GetParameters ().Length
			&& m.GetParameters ().Skip (args.Length).All (x => x.IsOptional));
		if (method == null) {
			throw new ArgumentException ("no public method " + path + " taking " + args.Length + " arguments");
		}
		ParameterInfo[] parameters = method.GetParameters ();
		// Example: with MatchPlay loaded, call MatchPlay.PlayBatsmanShot hook gives
		// BatsmanShots.Hook, case ignored; omitted optional parameters take their defaults.
		object[] values = parameters.Select ((x, i) => i < args.Length ? Convert (args [i], x.ParameterType) : x.DefaultValue).ToArray ();
		object result = method.Invoke (target, values);
		// A method returning IEnumerator, such as a coroutine, only has its result printed; its
		// body does not run, since nothing steps it.
		if (method.ReturnType != typeof (void)) {
			Console.WriteLine ("= " + Format (result));
		}
	}

	void Set (string path, string value)
	{
		Type type;
		string name;
		object target = Target (path, out type, out name);
		// A field wins over a property of the same name. Example: set GameConstants.isPaused true
		// finds no loaded script of that name and sets the static field.
		FieldInfo field = type.GetField (name, Members (target));
		PropertyInfo property = type.GetProperty (name, Members (target));
		if (field != null) {
			field.SetValue (target, Convert (value, field.FieldType));
		} else if (property != null && property.CanWrite) {
			property.SetValue (target, Convert (value, property.PropertyType));
		} else {
			throw new ArgumentException ("no public field " + path);
		}
	}

	static void Send (string[] args)
	{
		string eventType = Term (typeof (MessengerTerms), args [0]);
		// A listener taking other types, such as a string and an int, is not reached by these
		// string broadcasts.
		if (args.Length == 2) {
			Messenger.Broadcast<string> (eventType, args [1]);
		} else if (args.Length == 3) {
			Messenger.Broadcast<string, string> (eventType, args [1], args [2]);
		} else {
			Console.WriteLine ("send takes an event and one or two arguments");
		}
	}

	// The value of the terms class's field of that name, else the name as written.
	static string Term (Type terms, string name)
	{
		FieldInfo field = terms.GetField (name, BindingFlags.Public | BindingFlags.Static);
		return field != null ? (string)field.GetValue (null) : name;
	}

	static object Convert (string text, Type type)
	{
		if (type.IsEnum) {
			return Enum.Parse (type, text, true);
		}
		return System.Convert.ChangeType (text, type, CultureInfo.InvariantCulture);
	}

	// Every object of the scene, whether shown or not, with the text and colour of a Text and the
	// effectDistance of each Shadow and Outline.
	void Show ()
	{
		foreach (GameObject o in objects.Where (o => o != null)) {
			string state = o.activeInHierarchy ? "shown" : o.activeSelf ? "hidden (parent hidden)" : "hidden";
			Text text = o.GetComponent<Text> ();
			string effects = string.Concat (o.GetComponents<Shadow> ().Select (s => " " + s.GetType ().Name + " " + s.effectDistance));
			Console.WriteLine (o.name + ": " + state + (text != null ? " \"" + text.text + "\" " + text.color : "") + effects);
		}
	}

	static void ShowStatics (string name)
	{
		Type type = FindType (name);
		if (type == null) {
			throw new ArgumentException ("no type named " + name);
		}
		foreach (FieldInfo field in type.GetFields (BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static).Where (f => !f.Name.Contains ("<"))) {
			Console.WriteLine (field.Name + " = " + Format (field.GetValue (null)));
		}
		foreach (PropertyInfo property in type.GetProperties (BindingFlags.Public | BindingFlags.Static)) {
			Console.WriteLine (property.Name + " = " + Format (property.GetValue (null)));
		}
	}

	static string Format (object value)
	{
		if (value == null) {
			return "null";
		}
		// Strings print whole rather than as characters; an int array {1, 2} prints as [1, 2].
		if (value is IEnumerable && !(value is string)) {
			return "[" + string.Join (", ", ((IEnumerable)value).Cast<object> ()) + "]";
		}
		return value.ToString ();
	}
}
