using System.Collections.Generic;

using UnityEngine;

/// <summary>
/// Payload for the touchHit and tap messages, built fresh for each touch in each pass.
/// </summary>
public class HitData {
	public float time;
	public Touch2 touch;
	public RaycastHit hit;
}

public class SimpleTouch : MonoBehaviour {
	public Camera cam;
	public bool run_in_fixedupdate;
	
	public bool hit_lock;
	
	InputReader reader = new InputReader();
	Dictionary<int, HitData> hit_info = new Dictionary<int, HitData>();
	/// <summary>
	/// -1 sets every bit, so rays hit all layers.
	/// </summary>
	public LayerMask mask = -1;
	public float distance = 1000.0f;
	
	void handleInput() {
		Touch2[] touches = reader.touches;
		
		RaycastHit hit = new RaycastHit();
		for (int i = 0; i < touches.Length; i++) {
			Touch2 t = touches[i];
			
			HitData hd = new HitData();
			hd.time = Time.time;
			hd.touch = t;
			
			// With hit_lock only Began raycasts; later phases reuse the start hit, so a drag off
			// the object still reports to it.
			if (!hit_lock || t.phase == TouchPhase.Began) {
				Ray r = cam.ScreenPointToRay(t.position);
				if (Physics.Raycast(r, out hit, distance, mask)) {
					hd.hit = hit;
				}
			
				if (t.phase == TouchPhase.Began) {
					hit_info[t.fingerId] = hd;
				}
			}
			
			if (hit_lock) {
				// Relies on the entry stored at Began for this finger.
				hd.hit = hit_info[t.fingerId].hit;
			}
			
			if (hd.hit.collider) {
				hd.hit.collider.SendMessage("touchHit", hd, SendMessageOptions.DontRequireReceiver);

				if (t.phase == TouchPhase.Ended) {
					HitData hdstart = hit_info[t.fingerId];
					// Start-to-end distance as a fraction of camera width; on a 1000-pixel-wide
					// screen, under 50 pixels counts as a tap.
					if (cam.ScreenToViewportPoint(new Vector3(Vector3.Distance(hdstart.touch.position, t.position), 0.0f)).x < 0.05f) {
						hd.hit.collider.SendMessage("tap", hd, SendMessageOptions.DontRequireReceiver);
					}
				}
			}
			
			// Removed only after the tap test, which still needs the Began entry.
			if (t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled) {
				hit_info.Remove(t.fingerId);
			}
		}
	}

	void Start() {
		if (cam == null) {
			cam = camera;
			if (cam == null) {
				cam = Camera.main;
			}
		}
	}

	void Update() {
		if (!run_in_fixedupdate) {
			handleInput();
		}
	}
	
	void FixedUpdate() {
		if (run_in_fixedupdate) {
			handleInput();
		}
	}
}
