/*
 * Stretches a band mesh between two pivots each frame by writing its first four vertices at each
 * pivot, offset 0.01 along x.
 */
using UnityEngine;

public class Goma : MonoBehaviour {
	public Transform pivot1;
	public Transform pivot2;
    Vector3 offset = new Vector3 (0.01f, 0, 0f);

	Vector3[] vertices;
	Mesh mesh;
	
	void Start () {
		MeshFilter mf=GetComponent<MeshFilter>();
		
		mesh=mf.sharedMesh;
		vertices=mesh.vertices;
	}
	
	// Update is called once per frame
	void Update () {
		vertices[0]=pivot1.position-offset;
		vertices[1]=pivot1.position+offset;
		vertices[2]=pivot2.position-offset;
		vertices[3]=pivot2.position+offset;

		mesh.vertices=vertices;
		mesh.RecalculateBounds();

		// Held at the origin so world pivot positions work as mesh coordinates.
		transform.position=Vector3.zero;
	}
}
