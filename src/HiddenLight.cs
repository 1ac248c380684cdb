/*
 * Shifts the object back by mv along X or Z, chosen at even odds, then ping-pongs it across 2·mv
 * each second, e.g. from -5 to +5.
 */
using UnityEngine;

public class HiddenLight : MonoBehaviour {

	public bool autostart = false;

	void Start () {
		if(autostart) startLight(5f);
	}

	public void startLight(float mv) {
		Vector3 move = new Vector3(mv, 0, 0);
		if(Random.Range(0, 100) < 50) move = new Vector3(0, 0, mv);
		transform.Translate(-move, Space.World);
		iTween.MoveTo(gameObject, iTween.Hash(
			"position", transform.position + (move*2),
			"time", 1f,
			"easetype", iTween.EaseType.easeInOutSine,
			"looptype", iTween.LoopType.pingPong
		)
		);
	}
}
