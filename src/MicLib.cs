using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;

using UnityEngine;

public class MicLib : MonoBehaviour {
	public GUIText t;
	public Camera cam;
	InputReader reader = new InputReader();
	
	void simpleMouse() {
		Touch2[] touches = reader.touches;
		
		RaycastHit hit = new RaycastHit();
		for (int i = 0; i < touches.Length; i++) {
			Ray r = cam.ScreenPointToRay(touches[i].position);
			if (Physics.Raycast(r, out hit)) {
			}
		}
	}
	
	void Start() {
		if (cam == null) {
			cam = camera;
			if (cam == null) {
				cam = CameraManager.obj().current;
			}
		}
	}
	
	IEnumerator testSave() {
		AudioClip ac = startRecord(5, true);
		Debug.Log("recording");
		
		yield return new WaitForSeconds(5);
		
		endRecord();
		Debug.Log("complete: " + ac.samples + ", " + ac.channels + ", " + ac.frequency + ", ");
		
		float[] data = new float[ac.samples];
		ac.GetData(data, 0);
		
		Debug.Log("saves");

		testLoad();
	}
	
	void testLoad() {
		Debug.Log("loading");
		
		byte[] loadb = null;
		
		int samples = loadb.Length / 4;
		Debug.Log("got len: " + loadb.Length);
		
		AudioClip loadac = AudioClip.Create("testclip", samples, 1, 44100, false, false);
		loadac.SetData(ToFloatArray(loadb), 0);
		
		Debug.Log("loaded");
		
		AudioSource aso = gameObject.GetAddComponent<AudioSource>();
		aso.clip = loadac;
		aso.Play();
		
		Debug.Log("playing");
	}
	
	IEnumerator runTest() {
		AudioSource aso = gameObject.GetAddComponent<AudioSource>();
		AudioClip aclip = startRecord(100, true);
		aso.clip = aclip;
		
		// The short delay lets the microphone write samples before playback begins.
		yield return new WaitForSeconds(0.1f);
		
		aso.Play();
	}
	
	static public void dumpMicData() {
		for (int i = 0; i < Microphone.devices.Length; i++) {
			Debug.Log("device " + i + ": " + Microphone.devices[i] + ", " + Microphone.IsRecording(Microphone.devices[i]));
		}
		Debug.Log(AudioSettings.driverCaps);
		Debug.Log("output samplerate: " + AudioSettings.outputSampleRate);
	}
	
	static public void saveAudioClip(AudioClip clip, string pname) {
		float[] data = new float[clip.samples];
		clip.GetData(data, 0);
		System.IO.File.WriteAllBytes(Application.persistentDataPath + pname, ToByteArray(data));
	}
	
	static public AudioClip loadAudioClip(string pname) {
		byte[] loadb = System.IO.File.ReadAllBytes(Application.persistentDataPath + pname);
		
		int samples = loadb.Length / 4;
		
		// Four bytes per float sample; mono at 8000 Hz, the rate startRecord records at.
		AudioClip loadac = AudioClip.Create(pname, samples, 1, 8000, false, false);
		loadac.SetData(ToFloatArray(loadb), 0);
		
		return loadac;
	}
	
	static public AudioClip startRecord(int secs, bool loop) {
		// A null device means the default microphone; the rate is fixed at 8000 Hz.
		return Microphone.Start(null, loop, secs, 8000);
	}
	
	/// <summary>
	/// Yields once per frame and ends when the default microphone stops; with loop false it stops
	/// after the requested seconds.
	/// </summary>
	static public IEnumerator waitCompleteRecord() {
		while (Microphone.IsRecording(null)) {
			yield return true;
		}
	}
	
	static public void endRecord() {
		Microphone.End(null);
	}
	
    /// <summary>
    /// Each float becomes four bytes in BitConverter's platform byte order, so 8000 samples give
    /// 32000 bytes.
    /// </summary>
    static public byte[] ToByteArray(float[] floatArray) {
        int len = floatArray.Length * 4;
        byte[] byteArray = new byte[len];
        int pos = 0;
        foreach (float f in floatArray) {
            byte[] data = System.BitConverter.GetBytes(f);
            System.Array.Copy(data, 0, byteArray, pos, 4);
            pos = pos + 4;
        }
        return byteArray;
    }
	
    /// <summary>
    /// Inverse of ToByteArray: expects a length that is a multiple of four, in the same byte order.
    /// </summary>
    static public float[] ToFloatArray(byte[] byteArray) {
        int len = byteArray.Length / 4;
        float[] floatArray = new float[len];
        for (int i = 0; i < byteArray.Length; i+=4) {
            floatArray[i/4] = System.BitConverter.ToSingle(byteArray, i);
        }
        return floatArray;
    }
}
