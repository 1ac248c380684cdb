// Stand-in for the Unity engine: the host-facing side (for player/ and tests). It registers
// the scene loader, steps frames, injects touches, keys and tilt, and resets between runs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;

namespace UnityEngine {

	public static class Host {
		public static string resources = Path.Combine(AppContext.BaseDirectory, "Resources");
		public static float frameTime = 1f / 30f;
		// Builds the objects of a scene by name; false when there is no such scene.
		public static Func<string, bool> sceneLoader;
		public static List<string> scenes = new List<string>();
		public static List<string> logs = new List<string>();
		public static List<Exception> errors = new List<Exception>();
		public static bool echo = true;
		public static string opened_url;
		public static bool quit;
		static Queue<Touch[]> touch_frames = new Queue<Touch[]>();
		static Queue<KeyCode[]> key_frames = new Queue<KeyCode[]>();

		internal static void log(string m) {
			logs.Add(m);
			if (echo) Console.WriteLine(m);
		}
		internal static void fail(Exception e) {
			errors.Add(e);
			log("Exception: " + e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
		}
		internal static string sceneName(int index) { return index >= 0 && index < scenes.Count ? scenes[index] : null; }

		// A fresh start of the program: no objects, engine state cleared, the game's static state
		// back to its initial values, saved data read again from dataDir (or the current folder).
		public static void Reset(string dataDir = null) {
			Engine.reset();
			Physics.Reset();
			Resources.reset();
			Microphone.reset();
			if (dataDir != null) { Directory.CreateDirectory(dataDir); Application.data_path = dataDir; }
			PlayerPrefs.reload();
			Time.now = Time.delta = Time.real = Time.level_start = Time.fixed_time = 0;
			Time.scale = 1f; Time.fixed_delta = 0.02f;
			Input.current = new Touch[0]; Input.held.Clear(); Input.down.Clear();
			Input.accel = new Vector3(0, 0, -1); Input.mouse_held = Input.mouse_down = false;
			touch_frames.Clear(); key_frames.Clear();
			Application.level_name = ""; Application.next_level = null;
			opened_url = null; quit = false;
			logs.Clear(); errors.Clear();
			resetStatics();
		}

		static void resetStatics() {
			List<Type> types = new List<Type>();
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies()) {
				string n = a.GetName().Name;
				if (n == "UnityEngine" || n == "Player" || n.Contains("Test") || a.IsDynamic) continue;
				if (!a.GetReferencedAssemblies().Any(r => r.Name == "UnityEngine")) continue;
				foreach (Type t in a.GetTypes()) if (!t.ContainsGenericParameters) types.Add(t);
			}
			foreach (Type t in types)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!f.IsLiteral && !f.IsInitOnly) f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
			// The runtime runs a type initializer once; a call to it from emitted code runs it again.
			foreach (Type t in types) {
				if (t.TypeInitializer == null) continue;
				DynamicMethod m = new DynamicMethod("init", null, Type.EmptyTypes, typeof(Host).Module, true);
				ILGenerator il = m.GetILGenerator();
				il.Emit(OpCodes.Call, t.TypeInitializer);
				il.Emit(OpCodes.Ret);
				((Action)m.CreateDelegate(typeof(Action)))();
			}
		}

		public static void LoadScene(string name) {
			Application.LoadLevel(name);
			loadPending();
		}
		static void loadPending() {
			string name = Application.next_level;
			if (name == null) return;
			Application.next_level = null;
			foreach (GameObject go in Engine.sceneObjects().ToArray())
				if (go.transform.parent == null && !go.keep) Engine.destroyNow(go);
			if (!scenes.Contains(name)) scenes.Add(name);
			Engine.defer++;
			bool ok;
			try { ok = sceneLoader != null && sceneLoader(name); } finally { Engine.defer--; }
			if (!ok) { Debug.LogError("Level '" + name + "' couldn't be loaded"); return; }
			Application.level_name = name;
			Application.level_index = scenes.IndexOf(name);
			Time.level_start = Time.now;
			Engine.flush();
			foreach (MonoBehaviour mb in Engine.behaviours.ToArray())
				if (Engine.live(mb)) Engine.call(mb, "OnLevelWasLoaded", Application.level_index);
		}

		public static void Step(int frames = 1) {
			for (int i = 0; i < frames; i++) frame();
		}
		public static void Run(float seconds) {
			for (float t = 0; t < seconds; t += frameTime) frame();
		}

		static void frame() {
			Time.real += frameTime;
			Time.delta = frameTime * Time.scale;
			Time.now += Time.delta;
			readInput();
			Engine.startPending();
			while (Time.fixed_time + Time.fixed_delta <= Time.now) {
				Time.fixed_time += Time.fixed_delta;
				Time.in_fixed = true;
				Engine.callAll("FixedUpdate");
				Physics.Simulate(Time.fixed_delta);
				Time.in_fixed = false;
			}
			Engine.startPending();
			Engine.callAll("Update");
			Engine.runCoroutines();
			Engine.callAll("LateUpdate");
			// Drawing: what cameras' scripts draw after rendering, then the immediate-mode GUI.
			foreach (MonoBehaviour mb in Engine.behaviours.ToArray())
				if (mb.started && Engine.live(mb) && mb.camera != null && mb.camera.enabled) Engine.call(mb, "OnPostRender");
			Engine.callAll("OnGUI");
			Engine.destroyDue();
			loadPending();
		}

		static void readInput() {
			Touch[] t = touch_frames.Count > 0 ? touch_frames.Dequeue() : new Touch[0];
			Input.current = t;
			Input.mouse_down = t.Length > 0 && t[0].phase == TouchPhase.Began;
			Input.mouse_held = t.Length > 0 && t[0].phase != TouchPhase.Ended && t[0].phase != TouchPhase.Canceled;
			if (t.Length > 0) Input.mouse = t[0].position;
			KeyCode[] k = key_frames.Count > 0 ? key_frames.Dequeue() : new KeyCode[0];
			Input.down.Clear();
			foreach (KeyCode c in k) if (!Input.held.Contains(c)) Input.down.Add(c);
			Input.held = new HashSet<KeyCode>(k);
		}

		static Touch touch(Vector2 p, Vector2 d, TouchPhase phase) {
			return new Touch { fingerId = 0, position = p, deltaPosition = d, deltaTime = frameTime, tapCount = 1, phase = phase };
		}
		// A touch that begins, stays for holdFrames, moves to `to` over moveFrames and ends there
		// (or is canceled there, as the device does when the system takes the screen).
		public static void Touch(Vector2 from, Vector2 to, int moveFrames, int holdFrames = 0, TouchPhase end = TouchPhase.Ended) {
			touch_frames.Enqueue(new[] { touch(from, Vector2.zero, TouchPhase.Began) });
			for (int i = 0; i < holdFrames; i++) touch_frames.Enqueue(new[] { touch(from, Vector2.zero, TouchPhase.Stationary) });
			Vector2 last = from;
			for (int i = 1; i <= moveFrames; i++) {
				Vector2 p = from + (to - from) * ((float)i / moveFrames);
				touch_frames.Enqueue(new[] { touch(p, p - last, TouchPhase.Moved) });
				last = p;
			}
			touch_frames.Enqueue(new[] { touch(to, Vector2.zero, end) });
		}
		public static void Tap(Vector2 p) { Touch(p, p, 0); }
		public static void Key(KeyCode k, int frames = 1) {
			for (int i = 0; i < frames; i++) key_frames.Enqueue(new[] { k });
			key_frames.Enqueue(new KeyCode[0]);
		}
		public static void Tilt(Vector3 acceleration) { Input.accel = acceleration; }

		// An active object by name (the first found), for the player's commands and tests.
		public static GameObject Find(string name) {
			GameObject found = GameObject.Find(name);
			if (found != null) return found;
			foreach (GameObject go in Engine.sceneObjects()) if (go.activeInHierarchy && go.name.StartsWith(name)) return go;
			return null;
		}
		public static IEnumerable<GameObject> Objects() { return Engine.sceneObjects().Where(g => g.activeInHierarchy); }

		// The screen point where a camera sees the object (its collider's centre): the camera
		// of highest depth whose ray through that point hits it, else the first that has it in view.
		public static Vector2 ScreenPoint(GameObject go) {
			Collider c = go.GetComponentInChildren<Collider>();
			Renderer r = go.GetComponentInChildren<Renderer>();
			Vector3 center = c != null ? c.bounds.center : r != null ? r.bounds.center : go.transform.position;
			Vector2? seen = null;
			foreach (Camera cam in Camera.allCameras.OrderByDescending(x => x.depth)) {
				Vector3 p = cam.WorldToScreenPoint(center);
				if (p.z <= 0 || p.x < 0 || p.y < 0 || p.x > Screen.width || p.y > Screen.height) continue;
				RaycastHit hit;
				if (c != null && Physics.Raycast(cam.ScreenPointToRay(p), out hit) && hit.collider.transform.IsChildOf(go.transform))
					return new Vector2(p.x, p.y);
				if (seen == null) seen = new Vector2(p.x, p.y);
			}
			return seen ?? new Vector2(Screen.width / 2, Screen.height / 2);
		}
	}
}
