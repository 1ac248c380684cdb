/*
 * Routes up to ten touches to InputListener components and remembers, per touch slot, which
 * listener holds that finger. Each touch is raycast against the GUI layer from the sprite camera
 * first. Only if no listener there takes it is the game layer raycast from the current camera,
 * with world points optionally projected onto a plane. A listener gets clickDown when a touch
 * begins over it, drag while the touch moves or rests, and clickUp when it ends or is cancelled.
 * The per-slot InputState objects carry the held listener and its hit distance from one call to
 * the next.
 */
using UnityEngine;

public class GlobalInputController : MonoBehaviour {

	public LayerMask iguilayer = 0;
	public LayerMask igamelayer = 0;

	private Camera ispritecam = null;
	/// <summary>
	/// Per-slot memory: g is the held listener, z its hit distance (reused for later drag points),
	/// phase the last seen phase, and in_game whether the game pass holds the listener.
	/// </summary>
	private class InputState {
		public Vector3 last_position = Vector3.zero;
		public InputListener g = null;
		public float z = 0f;
		public TouchPhase phase = TouchPhase.Canceled;
		public bool in_game = false;
	}
	private bool checkgui_layer = true;
	private bool checkgame_layer = true;
	/// <summary>
	/// Ten slots indexed by the touch's position in the reader's list, not by fingerId; touches
	/// past index 9 are skipped by the loop below.
	/// </summary>
	private InputState[] lstates = new InputState[]{ 
		new InputState(), new InputState(), new InputState(), new InputState(), new InputState(), new InputState(), 
		new InputState(), new InputState(), new InputState(), new InputState(), 
	}; 
	private InputReader handler = new InputReader();

	/// <summary>
	/// Looks up the SpriteCam camera on first use and caches it.
	/// </summary>
	private Camera spritecam{
		get{
			if(ispritecam == null){
				ispritecam = SpriteCam.sprite_cam.camera;
			}
			return ispritecam;
		}
	}
	public Vector3 plane_normal = Vector3.zero;
	public Transform plane_vertex = null;
	private Plane moving_plane;
	private bool use_plane;

	void Start(){
		Input.multiTouchEnabled = true;

		if(plane_vertex != null){
			initPlane(plane_normal.normalized, plane_vertex.position);
		}
	}


	void initPlane(Vector3 normal, Vector3 vertex){
		moving_plane  = new Plane(normal, vertex);
		use_plane = true;
	}

	bool touchComplete(TouchPhase phase){
		return phase == TouchPhase.Ended || phase == TouchPhase.Canceled;
	}
	/// <summary>
	/// With a plane that the ray hits, the point lies on the plane; otherwise it is the given
	/// distance along the ray. Example: a press hit at distance 5 with no plane keeps each later
	/// drag point 5 units from the camera.
	/// </summary>
	static Vector3 getPoint(Ray ray, float distance, bool use_plane, Plane plane){
		if(use_plane){
			float temp = 0f;
			if(plane.Raycast(ray, out temp)){
				distance = temp;
			}
		}
		return ray.GetPoint(distance);
	}
	/// <summary>
	/// Returns true only when a listener was called; g and z are written back to state on every
	/// path.
	/// </summary>
	bool processInput(Touch2 touch, InputState state, Vector3 input_position, TouchPhase phase, Camera cam, bool use_plane, Plane p, LayerMask layer){
		bool res = false;
		InputListener g = state.g;
		float z = state.z;

		// Stored even when nothing is hit, so the next call's early return can see that the
		// previous input had completed.
		state.phase = phase;

		var ray = cam.ScreenPointToRay(input_position);
		if(phase == TouchPhase.Began){ 
			RaycastHit hit = new RaycastHit();
			if(Physics.Raycast(ray, out hit, Mathf.Infinity, layer)){
				g = hit.transform.GetComponent<InputListener>();
				if(g != null){
					z = hit.distance;
					g.clickDown(touch, 0, getPoint(ray, z, use_plane, moving_plane), input_position);
					res = true;
				}
			}
		}

		// A moving or resting touch with no held listener can still grab one it slides onto, but
		// only if that listener's needs_click is false.
		if(phase == TouchPhase.Moved || phase == TouchPhase.Stationary){
			if(g){
				g.drag(touch, 0, getPoint(ray, z, use_plane, moving_plane), input_position);
				res = true;
			}else{
				RaycastHit hit = new RaycastHit();
				if(Physics.Raycast(ray, out hit, Mathf.Infinity, layer)){
					var t = hit.transform.GetComponent<InputListener>();
					if(t != null && !t.needs_click){
						g = t; z = hit.distance;
						g.clickDown(touch, 0, getPoint(ray, z, use_plane, moving_plane), input_position);
						res = true;
					}
				}
			}
		}

		// End or cancel sends clickUp and releases the listener, freeing the slot for the next
		// press.
		if(touchComplete(phase) && g){g.clickUp(touch, 0, getPoint(ray, z, use_plane, moving_plane), input_position); g = null; res = true;}
		state.g = g; state.z = z; return res;
	}
	void processInput(Touch2 touch, InputState state, Vector3 input_position, TouchPhase phase){
		//bail if previous and current inputs are same and complete
		if(touchComplete(phase) && touchComplete(state.phase))return;

		bool found = false;

		// A listener grabbed by the game pass is left to it, with its camera and plane.
		if(checkgui_layer && !state.in_game){
			found = processInput(touch, state, input_position, phase, spritecam, false, moving_plane, iguilayer);
		}
		//place in if statement in order to have gui sit on top of game objects
		if(found)return;

		if(checkgame_layer){
		  	processInput(touch, state, input_position, phase, CameraManager.obj ().current, use_plane, moving_plane, igamelayer); 
		  	// Turns false once clickUp clears g, so the slot's next touch is offered to the GUI
		  	// layer again.
		  	state.in_game = state.g != null;
		}
	}

	void processInput(){
		int total = handler.GetTouchCount();
		for(int i = 0; i < total && i < lstates.Length; i++){
			var touch = handler.GetTouch(i);
			processInput(touch, lstates[i], touch.position, touch.phase);
		}
	}

}
