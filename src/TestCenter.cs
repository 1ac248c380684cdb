/*
 * Draws a 0.2 gizmo sphere at CLib.gameObjectCenter of this object.
 */
using UnityEngine;

public class TestCenter : MonoBehaviour {
	void Start () {
	
	}
	
	void Update () {
	
	}

	void OnDrawGizmos() {
		Gizmos.DrawSphere(CLib.gameObjectCenter(gameObject.transform), 0.2f);
	}
}
