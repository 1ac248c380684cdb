using UnityEngine;

public class LookCam : MonoBehaviour {
	/*
	 * rotates the object to look towards the camera
	 */
	public bool fix_x=false;
	public bool fix_y=true;
	public bool fix_z=false;
	public Vector3 add_rot=Vector3.zero;
	// Use this for initialization
	void Start () {
		
	}
	void OnBecameVisible() {
        // Update runs only while the object is visible.
        enabled = true;
    }
 
    void OnBecameInvisible() {
        enabled = false;
    }
	// Update is called once per frame
	void Update () {
		Camera cam=CameraManager.obj().current;
		if(cam){
			Vector3 current=cam.transform.rotation.eulerAngles;
			// Copies only the camera angles that are flagged, adding add_rot.
			this.transform.rotation=Quaternion.Euler(add_rot.x+(fix_x?current.x:0), add_rot.y+(fix_y?current.y:0), add_rot.z+(fix_z?current.z:0));
		}
	}
}
