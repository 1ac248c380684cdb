/*
 * Sets the camera background to a random colour every frame.
 */
using UnityEngine;

public class CamBackground : MonoBehaviour {
	void Start () { }
	
	void Update () {
		Vector3 sp = Random.insideUnitSphere;
		camera.backgroundColor = new Color(sp.x, sp.y, sp.z);
	}

}
