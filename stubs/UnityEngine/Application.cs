// Stand-in for the Unity engine: application, time, input, screen, storage, resources, debug
// output and the social service, driven by the host (see Host.cs).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using UnityEngine.SocialPlatforms;

namespace UnityEngine {

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	public enum KeyCode { None, Escape, Space, UpArrow, DownArrow, LeftArrow, RightArrow, LeftControl }
	public enum ScreenOrientation { Unknown, LandscapeLeft, LandscapeRight, AutoRotation }
	public enum DeviceOrientation { LandscapeLeft, LandscapeRight }

	public static class Application {
		internal static string level_name = "";
		internal static int level_index;
		internal static string next_level;
		internal static string data_path;
		public static string loadedLevelName { get { return level_name; } }
		public static int loadedLevel { get { return level_index; } }
		public static void LoadLevel(string name) { next_level = name; }
		public static void LoadLevel(int index) { next_level = Host.sceneName(index); }
		public static bool isEditor { get { return false; } }
		public static bool isPlaying { get { return true; } }
		public static string dataPath { get { return AppContext.BaseDirectory.TrimEnd('/'); } }
		public static string persistentDataPath {
			get {
				if (data_path == null) {
					data_path = Environment.GetEnvironmentVariable("GAME_DATA_DIR") ?? Path.Combine(Path.GetTempPath(), "game-data");
					Directory.CreateDirectory(data_path);
				}
				return data_path;
			}
		}
		public static void OpenURL(string url) { Host.opened_url = url; Debug.Log("OpenURL: " + url); }
		public static void Quit() { Host.quit = true; Debug.Log("Application.Quit"); }
	}

	public static class Time {
		internal static float now, delta, real, fixed_delta = 0.02f, scale = 1f, level_start, fixed_time;
		internal static bool in_fixed;
		public static float time { get { return now; } }
		public static float deltaTime { get { return in_fixed ? fixed_delta : delta; } }
		public static float timeScale { get { return scale; } set { scale = value; } }
		public static float realtimeSinceStartup { get { return real; } }
		public static float fixedDeltaTime { get { return fixed_delta; } set { fixed_delta = value; } }
		public static float timeSinceLevelLoad { get { return now - level_start; } }
	}

	public struct Touch {
		public int fingerId { get; internal set; }
		public Vector2 position { get; internal set; }
		public Vector2 deltaPosition { get; internal set; }
		public float deltaTime { get; internal set; }
		public int tapCount { get; internal set; }
		public TouchPhase phase { get; internal set; }
	}

	public static class Input {
		internal static Touch[] current = new Touch[0];
		internal static HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>();
		internal static Vector3 accel = new Vector3(0, 0, -1);
		internal static Vector3 mouse;
		internal static bool mouse_held, mouse_down;

		public static Touch[] touches { get { return (Touch[])current.Clone(); } }
		public static int touchCount { get { return current.Length; } }
		public static Touch GetTouch(int i) { return current[i]; }
		public static bool multiTouchEnabled { get; set; }
		public static Vector3 mousePosition { get { return mouse; } }
		public static bool GetMouseButton(int b) { return b == 0 && mouse_held; }
		public static bool GetMouseButtonDown(int b) { return b == 0 && mouse_down; }
		public static bool GetKey(KeyCode k) { return held.Contains(k); }
		public static bool GetKeyDown(KeyCode k) { return down.Contains(k); }
		public static float GetAxis(string name) {
			if (name == "Horizontal") return (held.Contains(KeyCode.RightArrow) ? 1 : 0) - (held.Contains(KeyCode.LeftArrow) ? 1 : 0);
			if (name == "Vertical") return (held.Contains(KeyCode.UpArrow) ? 1 : 0) - (held.Contains(KeyCode.DownArrow) ? 1 : 0);
			return 0;
		}
		public static bool GetButtonDown(string name) { return name == "Fire1" && (down.Contains(KeyCode.LeftControl) || mouse_down); }
		public static Vector3 acceleration { get { return accel; } }
		public static DeviceOrientation deviceOrientation { get { return DeviceOrientation.LandscapeLeft; } }
	}

	public static class Screen {
		internal static int w = 480, h = 320;
		public static int width { get { return w; } }
		public static int height { get { return h; } }
		public static ScreenOrientation orientation { get; set; }
		public static bool autorotateToPortrait { get; set; }
		public static bool autorotateToPortraitUpsideDown { get; set; }
		public static bool autorotateToLandscapeLeft { get; set; }
		public static bool autorotateToLandscapeRight { get; set; }
	}

	public static class Handheld {
		public static void Vibrate() { Debug.Log("Handheld.Vibrate"); }
	}

	public static class Debug {
		public static void Log(object m) { Host.log(m == null ? "Null" : m.ToString()); }
		public static void LogWarning(object m) { Log("Warning: " + m); }
		public static void LogError(object m) { Log("Error: " + m); }
	}

	// Kept in a file under Application.persistentDataPath, written on every change.
	public static class PlayerPrefs {
		static Dictionary<string, string> values;
		static string file { get { return Path.Combine(Application.persistentDataPath, "playerprefs.json"); } }
		static Dictionary<string, string> all {
			get {
				if (values == null) {
					values = File.Exists(file)
						? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(file))
						: new Dictionary<string, string>();
				}
				return values;
			}
		}
		internal static void reload() { values = null; }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string def) { string v; return all.TryGetValue(key, out v) ? v : def; }
		public static void SetString(string key, string value) { all[key] = value; Save(); }
		public static void Save() { File.WriteAllText(file, JsonSerializer.Serialize(all)); }
	}

	public struct LayerMask {
		static List<string> names = new List<string> { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };
		public int value;
		public static implicit operator int(LayerMask m) { return m.value; }
		public static implicit operator LayerMask(int v) { LayerMask m; m.value = v; return m; }
		// The project's own layers take the next free number the first time they are named.
		public static int NameToLayer(string name) {
			int i = names.IndexOf(name);
			if (i >= 0) return i;
			if (string.IsNullOrEmpty(name)) return -1;
			while (names.Count < 8) names.Add("");
			names.Add(name);
			return names.Count - 1;
		}
	}

	public class TextAsset : Object {
		internal string content;
		public string text { get { return content; } }
	}

	public static class Resources {
		static Dictionary<string, Object> loaded = new Dictionary<string, Object>();
		internal static void reset() { loaded.Clear(); }
		public static Object Load(string path) { return Load(path, typeof(Object)); }
		public static Object Load(string path, Type type) {
			string key = path + "|" + type.Name;
			Object o;
			if (loaded.TryGetValue(key, out o) && o) return o;
			o = read(path, type);
			if (o != null) { o.name = Path.GetFileName(path); loaded[key] = o; }
			return o;
		}
		static Object read(string path, Type type) {
			string f = Path.Combine(Host.resources, path);
			if (File.Exists(f + ".prefab") && type.IsAssignableFrom(typeof(GameObject)))
				return Prefab.build(JsonDocument.Parse(File.ReadAllText(f + ".prefab")).RootElement, true);
			if (File.Exists(f + ".txt") && type.IsAssignableFrom(typeof(TextAsset)))
				return new TextAsset { content = File.ReadAllText(f + ".txt") };
			foreach (string ext in new[] { ".png", ".jpg" })
				if (File.Exists(f + ext) && type.IsAssignableFrom(typeof(Texture2D))) return new Texture2D(64, 64);
			foreach (string ext in new[] { ".wav", ".ogg", ".mp3" })
				if (File.Exists(f + ext) && type.IsAssignableFrom(typeof(AudioClip))) return AudioClip.Create(Path.GetFileName(path), 44100, 1, 44100, false, false);
			if (File.Exists(f + ".mat") && type.IsAssignableFrom(typeof(Material))) return new Material((Shader)null);
			return null;
		}
	}

	// Nobody is signed in here: every request answers false and nothing is reported.
	public static class Social {
		class LocalUser : ILocalUser {
			public bool authenticated { get { return false; } }
			public void Authenticate(Action<bool> callback) { Debug.Log("Social: nobody is signed in"); callback(false); }
		}
		static ILocalUser user = new LocalUser();
		public static ILocalUser localUser { get { return user; } }
		public static void ReportProgress(string id, double progress, Action<bool> callback) { callback(false); }
		public static void ReportScore(long score, string board, Action<bool> callback) { callback(false); }
		public static void ShowAchievementsUI() { Debug.Log("Social: nobody is signed in"); }
		public static void ShowLeaderboardUI() { Debug.Log("Social: nobody is signed in"); }
	}
}

namespace UnityEngine.SocialPlatforms {
	public interface ILocalUser {
		bool authenticated { get; }
		void Authenticate(System.Action<bool> callback);
	}
}
