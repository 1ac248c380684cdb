/*
 * Keeps the camera at a point behind and above a target, set by its starting forward direction,
 * and eases it back to its starting rotation each frame. CameraManager's camEnabled message makes
 * it target the player. fixedCamera freezes the chase and lets iTween move the camera onto another
 * transform until unfixCamera. Field of view eases toward destination_fov in both modes.
 */
using UnityEngine;

public class CamChase : MonoBehaviour
{
	public GameObject target;
	public float velocidad_rot=2f;
	public float velocidad_mov=1;
	public float chase_distance;
	public float altura;
	public bool animate_fov=true;
	Vector3 start_forward;
	Vector3 start_rotation;
	float start_fov;
	float destination_fov;
	bool fixed_camera;

	void Awake(){
		start_fov=camera.fieldOfView;
		destination_fov=start_fov;
		start_forward=transform.forward;
		start_rotation=transform.rotation.eulerAngles;
	}
	void camEnabled(){
		GameObject targ=CLib.findPlayer();
		if(targ){
			setTarget(targ);
		}
	}
	void setTarget(GameObject t){
		if(target==null){
			target=t;
			// On the first target the camera jumps straight to its chase point; later targets are
			// reached through the lerp.
			transform.position=getDestination();
		}else{
			target=t;
		}
		Update();
	}
	Vector3 getDestinationLookAt(){
		return start_rotation;
	}
	Vector3 getDestination(){
		// Example: target at the origin, start_forward (0,0,1), chase_distance 5 and altura 2 give
		// (0,2,-5).
		return target.transform.position-(start_forward*chase_distance)+new Vector3(0,altura,0);
	}
	public void fixRotation(){
	}
	void Update () {
		if(!fixed_camera && target){
			Vector3 targRot=getDestinationLookAt();
			// The factor is deltaTime times speed, so each frame closes a fraction of the
			// remaining gap; at 60 fps with speed 2 that is about 3.3%.
			transform.rotation=Quaternion.Lerp(transform.rotation,Quaternion.Euler(targRot),Time.deltaTime*velocidad_rot);
			transform.position = Vector3.Lerp(transform.position,getDestination(),Time.deltaTime*velocidad_mov);
		}
		if(animate_fov){
			camera.fieldOfView=Mathf.Lerp(camera.fieldOfView,destination_fov,Time.deltaTime);
		}
	}
	public void unfixCamera(){
		// Stopping the tweens first keeps them from fighting the chase once it resumes.
		iTween.Stop(this.gameObject);
		fixed_camera=false;
		destination_fov=start_fov;
	}
	public void fixedCamera(Transform t,float time){
		iTween.Stop(this.gameObject);
		fixed_camera=true;

		iTween.Init(gameObject);
		if(animate_fov && t.camera){
			destination_fov=t.camera.fieldOfView;
		}
		// ignoretimescale keeps the tweens running while time scale is zero.
		iTween.RotateTo(gameObject, iTween.Hash("rotation", t.eulerAngles, "easetype", iTween.EaseType.easeInOutCubic, "looptype", iTween.LoopType.none, "time", time, "ignoretimescale", true));
		iTween.MoveTo(gameObject, iTween.Hash("position", t.position, "easetype", iTween.EaseType.easeInOutCubic, "looptype", iTween.LoopType.none, "time", time, "ignoretimescale", true));
	}
}
