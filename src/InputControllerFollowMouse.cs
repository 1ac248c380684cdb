using UnityEngine;

/// <summary>
/// Tap-to-walk for the hub's character: a tap on the ground (the layers of mask) seen by the
/// current camera becomes the destination, and the CharacterController walks there at speed,
/// facing where it goes. Taps on the GUI, while paused or while the flow is loading are ignored.
/// </summary>
public class InputControllerFollowMouse : InputControllerGoDestination2 {
	public float speed = 4f;
	public LayerMask mask = -1;

	CharacterController controller;
	Vector3 destination;
	bool has_destination;
	Vector3 direction;
	Vector3 ilook_at = Vector3.back;

	void Awake(){
		controller = GetComponent<CharacterController>();
	}

	public override bool destinationPosition(out Vector3 point){
		point = destination;
		return has_destination;
	}

	public override Vector3 move_direction{ get{ return direction; } }

	/// <summary>
	/// A direction. Sprite8Way.setLookAtAngle sets (0, angle, 0), which is taken as an angle about Y.
	/// </summary>
	public override Vector3 look_at{
		get{ return ilook_at; }
		set{ ilook_at = (value.x == 0 && value.z == 0) ? CLib.fromAngleY(value.y) : value; }
	}

	public void look(Vector3 target){
		Vector3 d = target - transform.position;
		d.y = 0;
		if(d.sqrMagnitude > 0) ilook_at = d;
	}

	void Update(){
		if(Input.GetMouseButtonDown(0) && !CLib.paused() && !FlowController.obj.control_locked){
			RaycastHit hit;
			Vector3 p = Input.mousePosition;
			Camera cam = CameraManager.obj().current;
			if(!Physics.Raycast(CameraManager.obj().sprites.ScreenPointToRay(p), out hit)
				&& cam && Physics.Raycast(cam.ScreenPointToRay(p), out hit, Mathf.Infinity, mask)){
				destination = hit.point;
				has_destination = true;
			}
		}
		direction = Vector3.zero;
		if(has_destination){
			Vector3 d = destination - transform.position;
			d.y = 0;
			float step = speed * Time.deltaTime;
			if(d.magnitude <= step){
				has_destination = false;
				controller.Move(d);
			}else{
				direction = d.normalized;
				ilook_at = direction;
				controller.Move(direction * step);
			}
		}
	}
}
