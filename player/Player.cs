// The start: boots the engine stand-in, loads the title scene (or the one named) and plays it
// from typed commands, one a line: tap NAME, drag NAME DX DY, key KEY, tilt X Y Z, wait SECONDS,
// show, quit. Its scene table is the folder scenes/: one file a scene, in the prefabs' plain form.
using System;
using System.IO;
using System.Globalization;
using UnityEngine;

public static class Player {
	public static string scenes = Path.Combine(AppContext.BaseDirectory, "scenes");

	public static void Boot(string dataDir = null) {
		// The scenes name the game's classes: its assembly is loaded before they are read.
		AppDomain.CurrentDomain.Load(typeof(CLib).Assembly.GetName());
		Host.Reset(dataDir);
		Host.sceneLoader = load;
	}

	static bool load(string name) {
		string f = Path.Combine(scenes, name + ".json");
		if (!File.Exists(f)) return false;
		Prefab.buildScene(File.ReadAllText(f));
		return true;
	}

	public static int Main(string[] args) {
		Boot();
		Host.LoadScene(args.Length > 0 ? args[0] : "splash");
		Host.Step(15);
		string line;
		while (!Host.quit && (line = Console.ReadLine()) != null) {
			if (!Command(line)) break;
		}
		return 0;
	}

	static float num(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	public static bool Command(string line) {
		string[] a = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (a.Length == 0) return true;
		GameObject target = a.Length > 1 ? Find(a[1]) : null;
		switch (a[0]) {
		case "quit":
			return false;
		case "wait":
			Host.Run(num(a[1]));
			return true;
		case "show":
			foreach (GameObject go in Host.Objects()) if (go.transform.parent == null) show(go.transform, "");
			return true;
		case "tilt":
			Host.Tilt(new Vector3(num(a[1]), num(a[2]), num(a[3])));
			break;
		case "key":
			Host.Key((KeyCode)Enum.Parse(typeof(KeyCode), a[1], true), 3);
			break;
		case "tap":
		case "drag":
			if (target == null) { Console.WriteLine("no object " + (a.Length > 1 ? a[1] : "")); return true; }
			Vector2 p = Host.ScreenPoint(target);
			if (a[0] == "tap") Host.Tap(p);
			else Host.Touch(p, p + new Vector2(num(a[2]), num(a[3])), 6);
			break;
		default:
			Console.WriteLine("commands: tap NAME, drag NAME DX DY, key KEY, tilt X Y Z, wait SECONDS, show, quit");
			return true;
		}
		Host.Run(0.5f);
		return true;
	}

	// A button by its action (what a player reads on it), else any active object by name.
	public static GameObject Find(string name) {
		foreach (BotonGenerico b in UnityEngine.Object.FindObjectsOfType(typeof(BotonGenerico)))
			if (b.action == name) return b.gameObject;
		return Host.Find(name);
	}

	static void show(Transform t, string indent) {
		if (!t.gameObject.activeInHierarchy) return;
		string s = indent + t.name;
		SpriteText text = t.GetComponent<SpriteText>();
		if (text != null) s += " \"" + Language.lang.buildTextString(text.text) + "\"";
		BotonGenerico b = t.GetComponent<BotonGenerico>();
		if (b != null) s += " [" + (string.IsNullOrEmpty(b.action) ? t.name : b.action) + "]";
		Console.WriteLine(s);
		foreach (Transform c in t) show(c, indent + "  ");
	}
}
