/*
 * Registered with InputManager, this receiver turns up to five touches into InputListener press,
 * drag and release calls through its camera. On a down touch with no held listener, it raycasts
 * mask_priority first and then mask. A hit listener gets clickDown and is held in that slot, later
 * down frames drag it, and the first up frame sends clickUp. Touches it handles are nulled in the
 * shared array so later receivers skip them, and returning true ends InputManager's loop over
 * receivers.
 */
using UnityEngine;

public class MouseController : InputReceiver {
	private class InputState {
		public bool mouse_down = false;
		public InputListener g = null;

		public float z = 0f;
	}
	private Plane moving_plane;
	private bool use_plane = false;

	public Vector3 plane_normal = Vector3.zero;
	public Camera cam;
	public Transform plane_vertex = null;
	public bool stop_during_pause = true;
	public bool needs_click = true; 

	public LayerMask mask = 0;
	/// <summary>
	/// At -1 the priority raycast is skipped and only mask is tried.
	/// </summary>
	public LayerMask mask_priority = -1;

	void initPlane(Vector3 normal, Vector3 vertex){
		moving_plane  = new Plane(normal, vertex);
		use_plane = true;
	}
	void Awake(){
		InputManager.manager.addListener (this);

	}

	/// <summary>
	/// The camera falls back from the assigned one, to this object's own camera, to CameraManager's
	/// current camera.
	/// </summary>
	void Start () {
		if(cam == null){
			cam = camera;
			if(cam == null){
				cam = CameraManager.obj().current;
			}
		}

		Input.multiTouchEnabled = true;

		if(plane_vertex != null){
			initPlane(plane_normal.normalized, plane_vertex.position);
		}
	}


	private InputState[] lstates = new InputState[]{ 
		new InputState(), new InputState(), new InputState(), new InputState(), new InputState(), new InputState(), 
		new InputState(), new InputState(), new InputState(), new InputState(), 
	}; 
	static Vector3 getPoint(Ray ray, float distance, bool use_plane, Plane plane){
		if(use_plane){
			float temp = 0f;
			if(plane.Raycast(ray, out temp)){
				distance = temp;
			}
		}
		return ray.GetPoint(distance);
	}
	bool processInput(Touch2 touch, InputState state, Vector3 input_position, bool down){
		if(cam == null)return false;

		var ray = cam.ScreenPointToRay(input_position);

		bool mouse_down = state.mouse_down;
		InputListener g = state.g;
		float z = state.z;

		bool res = false;

		if(down){
			if(!mouse_down){
				RaycastHit hit = new RaycastHit();
				bool found = false;
				if(mask_priority != -1){
					if(Physics.Raycast(ray, out hit, Mathf.Infinity, mask_priority)){
						found = true;
					}
				}
				if(!found){
					if(Physics.Raycast(ray, out hit, Mathf.Infinity, mask)){
						found = true;
					}
				}
				if(found && hit.transform != null){
					g = hit.transform.GetComponent<InputListener>();
					if(g != null){
						z = hit.distance;
						g.clickDown(touch, 0, getPoint(ray, z, use_plane, moving_plane), input_position);
						mouse_down = true;
						res = true;
					}
				}
				// With needs_click, a press over nothing still marks the slot down, so sliding
				// onto an object cannot grab it before release; without it, every down frame
				// retries the raycast.
				if(needs_click)mouse_down = true; 
			}else if(g){
				g.drag(touch, 0, getPoint(ray, z, use_plane, moving_plane), input_position); res = true; 
			}
		}else if(mouse_down){
			if(g){g.clickUp(touch, 0, getPoint(ray, z, use_plane, moving_plane), input_position); res = true;} g = null; mouse_down = false;
		}
		state.mouse_down = mouse_down; state.g = g; state.z = z;
		return res;
	}
	public override bool processInput (Touch2 [] touches, bool paused){
		if(FlowController.obj.control_locked)return false;

		if(paused && stop_during_pause)return false;

		bool handled = false;
		// Only the first five entries are read, although lstates has ten slots.
		for(int i = 0; i < touches.Length && i < 5; i++){
			// A null entry was consumed by an earlier receiver.
			if(touches[i] == null)continue;
			var touch = touches[i];
			var phase = touch.phase;
			// Began, Moved and Stationary count as down.
			bool down = phase != TouchPhase.Ended && phase != TouchPhase.Canceled;
			bool res = processInput(touch, lstates[i], touch.position, down);
	
			if(res){
				touches[i] = null;
				handled = true;
			}
		}
		return handled;
	}

}
