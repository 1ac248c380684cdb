using System;

using UnityEngine;

public class RandomColor : MonoBehaviour {
	void Start() {
		// Each component lies in -1..1, and the three always have unit length.
		Vector3 r = UnityEngine.Random.onUnitSphere;
		renderer.material.color = new Color(r.x, r.y, r.z);	
	}
}
