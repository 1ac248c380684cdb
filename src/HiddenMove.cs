/*
 * Animates its object with iTween while running. Type 0 bobs it up 1 unit and back after a random
 * delay of up to a second. Type 1 rocks it about Z by ±angle over 2 seconds. start() runs on Start
 * when auto_start is set, or on request.
 */
using UnityEngine;
using System.Collections;

public class HiddenMove : MonoBehaviour {

	public int move_type = 0;
	public bool auto_start = true;

	public float angle = 20f;

	private IEnumerator startTween() {
		if(move_type == 0) {
			yield return new WaitForSeconds(Random.Range(0f, 1f));

			iTween.MoveTo(gameObject, iTween.Hash(
				"position", (transform.position + new Vector3(0, 1, 0)),
				"time", 0.7f,
				"easetype", iTween.EaseType.easeOutCubic,
				"looptype", iTween.LoopType.pingPong)
			);
		}

		if(move_type == 1) {
			// Tilts to -angle first, so adding 2·angle swings evenly between -angle and +angle.
			gameObject.transform.Rotate(0f, 0f, -angle);
			iTween.RotateAdd(gameObject, iTween.Hash(
				"amount", new Vector3(0, 0, angle * 2),
				"time", 2f,
				"easetype", iTween.EaseType.easeInOutSine,
				"looptype", iTween.LoopType.pingPong)
			);
		}
	}

	public void stop() {
		// Also cancels a type 0 start still waiting out its delay.
		StopAllCoroutines();
		iTween.Stop(gameObject);
	}

	public void start() {
		StartCoroutine(startTween());
	}

	void Start () {
		if(auto_start) start();
	}
}
