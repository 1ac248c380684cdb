/*
 * Keeps the camera height and follows the character's X and Z, clamped to x from -5.3 to -3.4 and
 * z from -3.2 to -1.5.
 */
using UnityEngine;

public class NinjaCam : MonoBehaviour {

	private NinjaCharController personaje;
	private float t = -1.5f;
	private float b = -3.2f;
	private float l = -5.3f;
	private float r = -3.4f;
	
	// Use this for initialization
	void Start () {
		personaje = (NinjaCharController)FindObjectOfType(typeof(NinjaCharController));
	}
	
	// Update is called once per frame
	void LateUpdate () {
		Vector3 newPos = transform.position;
		
		var pos = personaje.transform.position;
		newPos.x = Mathf.Clamp(pos.x, l, r);
		newPos.z = Mathf.Clamp(pos.z, b, t);
		
		transform.position = newPos;
	}
}
