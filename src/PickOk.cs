/*
 * Shrinks its object to zero scale over 0.3 seconds as soon as it starts.
 */
using UnityEngine;

public class PickOk : MonoBehaviour {

	void Start () {
		iTween.ScaleTo(gameObject, iTween.Hash(
			"scale", Vector3.zero,
			"time", 0.3f,
			"easetype", iTween.EaseType.easeInBack,
			"looptype", iTween.LoopType.none
			)
		);
	}
}
