using System.Collections.Generic;
using System.Collections;

using UnityEngine;

public class Recorder : MonoBehaviour {
	public string savefile;
	
	GameObject play;
	GameObject record;
	public string text = "caption";
	public int secs;
	
	void Start() {
		TextMesh tm = GetComponentInChildren<TextMesh>();
		tm.text = text;
		
		play = CLib.findChild(gameObject, "play");
		record = CLib.findChild(gameObject,"record");
		updateButtons();
	}
	
	void updateButtons() {
		// persistentDataPath is joined to savefile with no separator, so savefile must start with
		// one.
		bool has = System.IO.File.Exists(Application.persistentDataPath + savefile);
		if (has) {
			play.SetActive(true);
		} else {
			play.SetActive(false);
		}
	}
	
	void Update() {
	}
	
	/// <summary>
	/// Compares the hit object with the child buttons found in Start.
	/// </summary>
	void touchHit(HitData data) {
		if (data.hit.collider.gameObject == play) {
			AudioSource aso = gameObject.GetAddComponent<AudioSource>();
			aso.clip = MicLib.loadAudioClip(savefile);
			aso.Play();
		}
		
		if (data.hit.collider.gameObject == record) {
			StartCoroutine(recordClip());
		}
	}
	
	/// <summary>
	/// Both buttons stay hidden until the microphone stops, so neither can be touched
	/// mid-recording.
	/// </summary>
	IEnumerator recordClip() {
		play.SetActive(false);
		record.SetActive(false);
		// With loop false, recording stops after secs and the wait below ends.
		AudioClip ac = MicLib.startRecord(secs, false);
		yield return StartCoroutine(MicLib.waitCompleteRecord());
		MicLib.saveAudioClip(ac, savefile);
		play.SetActive(true);
		record.SetActive(true);
	}
}
