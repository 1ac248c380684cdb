/*
 * Pushes the attached rigidbody across the horizontal plane with the arrow keys each physics step,
 * and gives an upward push when Space is pressed.
 */
using UnityEngine;

public class ControlaResorte : MonoBehaviour {

	void FixedUpdate () {
		float fuerza = 2000f;
		if (Input.GetKey (KeyCode.UpArrow)) {
			rigidbody.AddForce (new Vector3 (0f, 0f, fuerza * Time.deltaTime));
		}
		if (Input.GetKey (KeyCode.DownArrow)) {
			rigidbody.AddForce (new Vector3 (0f, 0f, -fuerza * Time.deltaTime));
		}
		if (Input.GetKey (KeyCode.LeftArrow)) {
			rigidbody.AddForce (new Vector3 (-fuerza * Time.deltaTime, 0f, 0f));
		}
		if (Input.GetKey (KeyCode.RightArrow)) {
			rigidbody.AddForce (new Vector3 (fuerza * Time.deltaTime, 0f, 0f));
		}
		if (Input.GetKeyDown (KeyCode.Space)) {
			// This force is not scaled by deltaTime, so each detected press adds one fixed push.
			rigidbody.AddForce (new Vector3 (0f, 4000f, 0f));
		}
	}
}
