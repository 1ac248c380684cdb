/*
 * At Start, builds an outline: a child object drawing this object's mesh with mat, scaled up by
 * mesh_scale. It also enlarges any box collider by 16% and any sphere collider by 8% to match.
 * initAnimation destroys the outline again.
 */
using UnityEngine;

public class ToonModel : MonoBehaviour {
	public Material mat;
	public float mesh_scale=1.06F;
	public GameObject outline;
	// Use this for initialization
	void Start () {
		GameObject toonoutline = new GameObject("outline");
		
		Renderer rend=toonoutline.AddComponent<MeshRenderer>();
		rend.material=mat;
		MeshFilter meshfilter = toonoutline.AddComponent<MeshFilter>();
		meshfilter.mesh=this.gameObject.GetComponent<MeshFilter>().mesh;
		toonoutline.transform.parent = transform;
		toonoutline.transform.localScale  = Vector3.one*mesh_scale;
		toonoutline.transform.localRotation = Quaternion.identity;
		toonoutline.transform.localPosition = Vector3.zero;
		BoxCollider phys = GetComponent<BoxCollider>();
		if(phys)phys.size*=1.16F;
		SphereCollider sphere = GetComponent<SphereCollider>();
		if(sphere)sphere.radius*=1.08F;
		this.outline = toonoutline;
	}
	private void initAnimation(){
		GameObject.Destroy(outline);
	}
}
