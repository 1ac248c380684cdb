/*
 * Each frame, draws a two-point line between anchor points given in go1's and go2's local space.
 * It destroys its own object once either end is gone.
 */
using UnityEngine;

public class ToyElastico : MonoBehaviour {
	public GameObject go1;
	public GameObject go2;
	public Vector3 anchorn1=Vector3.zero;
	public Vector3 anchorn2=Vector3.zero;
	private LineRenderer line;
	// Use this for initialization
	void Start () {
		line = CLib.GetAddComponent<LineRenderer>(this.gameObject);
	}
	void Update(){
		
		if(go1 && go2 ){
			Vector3 p1 = go1.transform.TransformPoint(anchorn1);
			Vector3 p2=go2.transform.TransformPoint(anchorn2);
			line.SetPosition(0, p1);
			line.SetPosition(1, p2);
		}else{
			GameObject.Destroy(this.gameObject);
		}
	}
}
