using UnityEngine;
/**
 * 
 * 
 * Component you attach to a game object which makes it move.
 * 
 *  Applies physics to itself:
 * every given movement value deltaTime once, which simulates gravity or constant motion when applied several times.
 */
public class AutoMove: MonoBehaviour{
	/*
	 * gravity at which this gameobject is pushed every second
	 */
	public Vector3 gravity=new Vector3(0, -9.81F, 0);
	/*
	 * Velocity at which this object is moved.
	 * Gravity is applied to this velocity each second.
	 */
	public Vector3 move = Vector3.zero;
	/*
	 * How much does the object increase in scale per second.
	 */
	public Vector3 move_scale=Vector3.zero;
	/*
	 * Rotation speed of this object in degrees per second
	 */
	public Vector3 rotate = Vector3.zero;
	/*
	 * Applies time when this object is created before applying movement.
	 * 
	 * Useful when a lot of gameobjects of this class are created at once, so they don't overlap
	 * (random time)
	 */
	public float delay;
	
	/// <summary>
	/// Lifetime after the delay; the object is destroyed at delay+ttl.
	/// </summary>
	public float ttl=0;//0 to live forever
	private float elapsed=0;
	public float move_forward=0;
	//flags
	public bool look_cam=true;
	public Vector3 look_cam_rot=Vector3.zero;
	private Quaternion q;
	private Camera cam;
	private void process(){//apply physics to current velocity
		// Semi-implicit Euler: velocity is updated before position.
		move+=gravity*Time.deltaTime;
		this.transform.position+= move*Time.deltaTime;
		this.transform.localScale += move_scale*Time.deltaTime;
		this.transform.Rotate(rotate*Time.deltaTime);
	}
	void Start(){
		if(move_forward!=0){
			Camera cam = CameraManager.obj().current;
			if(cam)this.transform.Translate(cam.transform.forward*move_forward);
		}
		q=Quaternion.Euler(look_cam_rot);
		if(look_cam){
			Camera cam = CameraManager.obj().current;
			if(cam) this.transform.rotation = cam.transform.rotation*q;
		}
		// Runs one frame before the delay check, so the object moves at least once even while
		// delayed.
		process();//apply physics once, so object moves even if there's a delay
	}
	void Update(){
		if(elapsed >=delay){
			process();
		}
		elapsed+=Time.deltaTime;
		// Elapsed counts from creation, delay included.
		if(ttl>0 && elapsed>=(delay+ttl)){
			GameObject.Destroy(this.gameObject);
		}
	}
	
}
