/*
 * After delay seconds, starts an endless iTween ping-pong that moves this object 0.2 units below
 * its start position and back. Each leg takes 2 seconds with ease-in-out.
 */
using UnityEngine;
using System.Collections;

public class SkeeWave : MonoBehaviour {

	private Vector3 original_pos;
	public float delay;
	// Use this for initialization
	void Start () {
		original_pos = transform.position;
		StartCoroutine(startWave());
	}
	private IEnumerator startWave(){
		yield return new WaitForSeconds(delay);
		iTween.MoveTo(this.gameObject, iTween.Hash("position", original_pos+new Vector3(0,-0.2F,0), "time",2, "looptype",iTween.LoopType.pingPong,  "easetype", iTween.EaseType.easeInOutQuad));
	}
}
