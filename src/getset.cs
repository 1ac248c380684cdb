/*
 * Grows the object's scale every frame by factor times elapsed seconds, compounding.
 */
using UnityEngine;

public class getset : MonoBehaviour {

	private float factor = 1.0f;

	void Update () {
		Vector3 v = transform.localScale;
		v *= 1 + Time.deltaTime * factor;
		transform.localScale = v;
	}

}
