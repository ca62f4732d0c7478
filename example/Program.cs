// The host: it plays Unity's part for the game. It registers a builder for each scene, loads
// "opening", then reads commands from standard input, one to a line (see README.md).
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Runs the game without a window: it loads the opening scene and turns each text command into
/// engine steps, input state, script messages or a field dump.
/// </summary>
public static class Program
{
	public static void Main()
	{
		// Engine output is printed to the console.
		Engine.Output = Console.WriteLine;
		// Preferences persist in prefs.json under a ship_runner folder in the user's local
		// application data folder.
		PlayerPrefs.Open(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "ship_runner", "prefs.json"));
		Scenes.Register();
		Application.LoadLevel("opening");
		string line;
		// The loop ends at end of input or once the engine reports that a quit was requested.
		while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
		{
			// A failing command, such as one missing an argument, prints "? " and its message, and
			// the loop then reads the next line.
			try { Run(line.Trim()); }
			catch (Exception e) { Console.WriteLine("? " + e.Message); }
		}
	}

	public static void Run(string line)
	{
		// Empty entries are dropped, so repeated spaces between words do no harm.
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		// Blank lines and lines whose first word starts with # are skipped.
		if (w.Length == 0 || w[0].StartsWith("#")) return;
		switch (w[0])
		{
			case "frames": Engine.Frames(int.Parse(w[1])); break;
			case "tap": Tap(w[1], w[2], w.Length > 3 ? w[3] : null); break;
			// Key names must match a KeyCode member exactly. An unknown name throws, and Main
			// reports the error.
			case "key": Input.SetKey(Enum.Parse<KeyCode>(w[1]), true); break;
			case "unkey": Input.SetKey(Enum.Parse<KeyCode>(w[1]), false); break;
			// Invariant culture makes "1.5" parse the same in every locale.
			case "touch": Input.SetTouch(new Vector2(float.Parse(w[1], CultureInfo.InvariantCulture), float.Parse(w[2], CultureInfo.InvariantCulture))); break;
			case "untouch": Input.SetTouch(); break;
			case "hit": Hit(w[1], w[2], w[3]); break;
			case "show": Show(w[1]); break;
			default: Console.WriteLine("? commands: frames N, tap NAME METHOD [ARG], key KEY, unkey KEY, touch X Y, untouch, hit NAME MESSAGE OTHER, show NAME"); break;
		}
	}

	static GameObject Found(string name)
	{
		// GameObject.Find only sees active objects, so inactive ones are reported as missing.
		GameObject go = GameObject.Find(name);
		if (go == null) throw new ArgumentException("no active object named " + name);
		return go;
	}

	// A UI click: the message goes to the object's scripts, with an int, a float or a text argument.
	public static void Tap(string name, string method, string arg)
	{
		GameObject go = Found(name);
		Collider c = go.GetComponent<Collider>();
		// An object with no collider can still be tapped; only a disabled collider blocks the tap.
		if (c != null && !c.enabled) throw new ArgumentException(name + " can't be clicked now: its collider is off");
		if (arg == null) { go.SendMessage(method); return; }
		int i;
		float f;
		// The argument takes the first type that parses: "3" is sent as an int, "3.5" as a float
		// and "left" as a string.
		if (int.TryParse(arg, out i)) go.SendMessage(method, i);
		else if (float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out f)) go.SendMessage(method, f);
		else go.SendMessage(method, arg);
	}

	// A physics contact: OnTrigger* get the other collider, OnCollision* a Collision with it. As in Unity, no
	// script needs to handle it.
	public static void Hit(string name, string message, string other)
	{
		Collider c = Found(other).GetComponent<Collider>();
		if (c == null) throw new ArgumentException(other + " has no collider");
		// The prefix decides the argument: OnCollisionEnter gets a Collision, and OnTriggerEnter
		// gets the collider itself.
		object arg = message.StartsWith("OnCollision") ? new Collision(c) : c;
		Found(name).SendMessage(message, arg, SendMessageOptions.DontRequireReceiver);
	}

	public static void Show(string name)
	{
		// game_global is not looked up as an object; its Instance's fields are printed instead.
		if (name == "game_global") { Fields(game_global.Instance); return; }
		GameObject go = Found(name);
		Console.WriteLine(go.name + " active=" + go.activeInHierarchy + " position=" + go.transform.position + " local=" + go.transform.localPosition);
		foreach (MonoBehaviour mb in go.GetComponents<MonoBehaviour>())
		{
			Console.WriteLine("  " + mb.GetType().Name + (mb.enabled ? "" : " (disabled)"));
			Fields(mb);
		}
	}

	static void Fields(object o)
	{
		// Only public instance fields are printed.
		foreach (FieldInfo f in o.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
			Console.WriteLine("    " + f.Name + " = " + Text(f.GetValue(o)));
	}

	static string Text(object v)
	{
		// A destroyed Unity object converts to false, so it prints as null like a real null.
		if (v == null || (v is UnityEngine.Object && !(UnityEngine.Object)v)) return "null";
		if (v is UISprite) return "sprite " + ((UISprite)v).spriteName;
		if (v is UILabel) return "label " + ((UILabel)v).text;
		// One-dimensional arrays print each element through Text. Arrays of higher rank fall back
		// to ToString.
		if (v is Array && !(v is Array a && a.Rank > 1)) return "[" + string.Join(", ", System.Linq.Enumerable.Select(System.Linq.Enumerable.Cast<object>((Array)v), Text)) + "]";
		return v.ToString();
	}
}
