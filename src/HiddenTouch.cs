/*
 * Sends each press on this object to the object returned by CGameController.find() as a touched
 * message carrying the object; release and drag do nothing.
 */
using UnityEngine;

public class HiddenTouch : InputListener {

	public override void clickDown(Touch2 touch, int button, Vector3 input_worldpos, Vector3 input_screenpos) {
		CGameController.find().SendMessage("touched", gameObject);
	}

	public override void clickUp(Touch2 touch, int button, Vector3 input_worldpos, Vector3 input_screenpos) {
	}

	public override void drag(Touch2 touch, int button, Vector3 input_worldpos, Vector3 input_screenpos) {
	}
}
