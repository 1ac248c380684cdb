// Stand-in for the Unity engine: audio, state only (nothing is heard); playback lasts the clip's length in game time.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public class AudioClip : Object {
		float[] data; // made on first SetData; silence until then
		public int samples { get; private set; }
		public int channels { get; private set; }
		public int frequency { get; private set; }
		public float length { get { return frequency > 0 ? (float)samples / frequency : 0f; } }

		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool _3D, bool stream) {
			return new AudioClip { name = name, samples = lengthSamples, channels = channels, frequency = frequency };
		}
		// Both read and write from a sample offset, wrapping around the clip's end.
		public bool GetData(float[] buf, int offsetSamples) {
			int n = samples * channels;
			if (n == 0) return false;
			for (int i = 0; i < buf.Length; i++) buf[i] = data == null ? 0f : data[(offsetSamples * channels + i) % n];
			return true;
		}
		public bool SetData(float[] buf, int offsetSamples) {
			int n = samples * channels;
			if (n == 0) return false;
			if (data == null) data = new float[n];
			for (int i = 0; i < buf.Length; i++) data[(offsetSamples * channels + i) % n] = buf[i];
			return true;
		}
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public float volume = 1f, pitch = 1f;
		public bool loop, mute;
		[NonSerialized] bool playing;
		[NonSerialized] float start, oneShotEnd;

		float elapsed { get { return (Time.time - start) * Math.Abs(pitch); } }
		bool clipRunning { get { return playing && clip != null && (loop || elapsed < clip.length); } }
		public bool isPlaying { get { return clipRunning || Time.time < oneShotEnd; } }
		// Starts from the beginning.
		public void Play() {
			if (clip == null) return;
			start = Time.time;
			playing = true;
		}
		public void Stop() { playing = false; oneShotEnd = 0f; }
		public void PlayOneShot(AudioClip c) { PlayOneShot(c, 1f); }
		public void PlayOneShot(AudioClip c, float volumeScale) {
			if (c != null) oneShotEnd = Math.Max(oneShotEnd, Time.time + c.length / Math.Max(Math.Abs(pitch), 1e-6f));
		}
		// A temporary object plays the clip and is destroyed when it ends.
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { PlayClipAtPoint(clip, position, 1f); }
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) {
			if (clip == null) return;
			GameObject go = new GameObject("One shot audio");
			go.transform.position = position;
			AudioSource s = go.AddComponent<AudioSource>();
			s.clip = clip; s.volume = volume;
			s.Play();
			Destroy(go, clip.length);
		}
	}

	public class AudioListener : Behaviour {
		public static bool pause;
	}

	public enum AudioSpeakerMode { Stereo }

	public static class AudioSettings {
		public static int outputSampleRate = 44100;
		public static AudioSpeakerMode driverCaps { get { return AudioSpeakerMode.Stereo; } }
	}

	// One device that records silence: a clip of the asked length, recording until End or, without loop, its length in game time.
	public static class Microphone {
		class Rec { public AudioClip clip; public bool loop; public float start; }
		static readonly Dictionary<string, Rec> recs = new Dictionary<string, Rec>();
		internal static void reset() { recs.Clear(); }
		public static string[] devices { get { return new string[] { "Built-in Microphone" }; } }

		static string dev(string name) { return string.IsNullOrEmpty(name) ? devices[0] : name; }
		public static AudioClip Start(string deviceName, bool loop, int lengthSec, int frequency) {
			string d = dev(deviceName);
			if (Array.IndexOf(devices, d) < 0) { Debug.LogError("Microphone " + d + " not found"); return null; }
			AudioClip c = AudioClip.Create("Microphone", lengthSec * frequency, 1, frequency, false, false);
			recs[d] = new Rec { clip = c, loop = loop, start = Time.time };
			return c;
		}
		public static void End(string deviceName) { recs.Remove(dev(deviceName)); }
		public static bool IsRecording(string deviceName) {
			Rec r;
			if (!recs.TryGetValue(dev(deviceName), out r)) return false;
			if (r.loop || Time.time - r.start < r.clip.length) return true;
			recs.Remove(dev(deviceName));
			return false;
		}
	}
}
