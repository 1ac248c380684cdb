/*
 * Each frame, picks one of eight direction sub-animations on SpriteState from the angle between
 * the camera-to-sprite direction and the facing angle. The facing comes from the parent's
 * InputControllerGoDestination2 look_at when present, else lookat_angle_temp while in_area, else
 * lookat_angle.
 */
using UnityEngine;

public class Sprite8Way : MonoBehaviour {
	SpriteState spritestate;
	InputControllerGoDestination2 ncontroller;
	public float lookat_angle = 0f;
	[HideInInspector]
	public float lookat_angle_temp = 0f;
	[HideInInspector]
	public bool in_area = false;

	string [] areas = new string[]{
		"t",
		"tr",
		"r",
		"br",
		"b",
		"bl",
		"l",
		"tl",
	}; 
	
	void Awake(){
		spritestate = GetComponent<SpriteState>();
		if(transform.parent){
			ncontroller = transform.parent.gameObject.GetComponent<InputControllerGoDestination2>();
		}
	}
	/// <summary>
	/// Adding 22.5 centres each 45° sector on its direction, and the modulo steps keep diff in
	/// 0..360. Example: camy 0, chary 0 gives 22.5, area 0 "t"; chary 90 gives 112.5, area 2 "r".
	/// </summary>
	static int getArea(float camy, float chary){
		chary += 22.5f;
		float diff = Mathf.DeltaAngle(camy, chary);
		diff %= 360f;
		diff += 360f;
		diff %= 360f;
		return (int)(diff / 45f);
	}
	public void setLookAtAngle(float angle){
		if(ncontroller != null){
		 ncontroller.look_at = new Vector3(0, angle, 0);
		}
		lookat_angle = angle;
	}
	public float lookAtAngle(){
		if(ncontroller != null)return CLib.angleY(ncontroller.look_at);
		if(in_area){
			return lookat_angle_temp;
		}
		return lookat_angle;
	}
	void Update(){
		var cam = CameraManager.obj ().current;
		if(cam){
			float camy = CLib.angleY(transform.position - cam.transform.position);
			int area = getArea(camy, lookAtAngle());
			spritestate.playSubAnimation(areas[area]);
		}
	}

}
