/*
 * Plays an intro camera move from start_transform back to the pose the object had when play was
 * first called. Position and rotation tween over time regardless of timescale, the field of view
 * blends from start_fov, and it can then announce that the intro is over.
 */
using System.Collections;
using UnityEngine;
public class SimpleMoveCam : MonoBehaviour
{
	public bool autoplay;
	public Transform start_transform;
	public float time = 2.5f;
	public float start_fov;
	public bool es_animacion_inicio;
	
	private Vector3 destination_position;
	private Quaternion destination_rotation;
	private bool   destination_set;
	
	/// <summary>
	/// Moves and rotates only if start_transform is set. A start_fov of 0 skips the FOV blend,
	/// which advances one frame per step until time has elapsed.
	/// </summary>
	IEnumerator initAnimation() {
		iTween.Init(base.gameObject);
		// setting initial position
		if(start_transform) {
			iTween.RotateTo(base.gameObject, iTween.Hash(
				"rotation", destination_rotation.eulerAngles,
				"easetype", iTween.EaseType.easeInOutCubic,
				"looptype", iTween.LoopType.none,
				"time", this.time,
				"ignoretimescale", true
				));
			iTween.MoveTo(base.gameObject, iTween.Hash(
				"position", destination_position,
				"easetype", iTween.EaseType.easeInOutCubic,
				"looptype", iTween.LoopType.none,
				"time", this.time,
				"ignoretimescale", true
				));
		}
		// setting initial fov
		if (this.start_fov != 0) {
			var cam = camera;
			float destination_fov = cam.fieldOfView;
			if (destination_fov != start_fov) {
				float start = Time.time, elapsed;
				do {
					cam.fieldOfView = Mathf.Lerp (start_fov, destination_fov, (elapsed = CLib.elapsed (start)) / time);
					yield return true;
				} while (elapsed < time);
			}
		}
		yield return true;
		// aviso si me necesitan
		if(es_animacion_inicio) {
			yield return StartCoroutine(CLib.waitReal(this.time));
			CLib.postMessage ("animacion_inicio", gameObject);
		}
	}
	
    public void play(){
		// Only the first call records the destination, so replays return to the same pose rather
		// than to wherever the camera was left. start_transform must be set here.
		if (!destination_set) {
			this.destination_position = base.transform.position;
			this.destination_rotation = base.transform.rotation;
			this.destination_set = true;
		}
		base.transform.position = start_transform.position;
		base.transform.rotation = start_transform.rotation;
        StartCoroutine(initAnimation());
    }

	void Start()
	{
		if (this.autoplay) {
			play();
		}
	}
}
