/*
 * Shows the first child only while a box of size bounds at this position lies inside the main
 * camera's view, rechecked every frame; the gizmo draws that box.
 */
using UnityEngine;

public class TestVisible : MonoBehaviour {
	GameObject first_child;
	public Vector3 bounds=Vector3.zero;
	
	// Use this for initialization
	void Start () {
		first_child=transform.GetChild(0).gameObject;
	}
	
	// Update is called once per frame
	void Update () {
		Plane[] planes=GeometryUtility.CalculateFrustumPlanes(Camera.main);

		if(GeometryUtility.TestPlanesAABB(planes,new Bounds(transform.position,bounds))) {
			first_child.SetActive(true);
		} else {
			first_child.SetActive(false);
		}
	}

	void OnDrawGizmos() {
		Gizmos.DrawWireCube(transform.position,bounds);
	}
}
