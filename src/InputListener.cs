/*
 * The base listener moves its object to the world point it receives on press, drag and release.
 * The button subclass instead sends "click" to its SpriteState on press, and ignores drag and
 * release.
 */
using UnityEngine;

public class InputListener : MonoBehaviour {
	/// <summary>
	/// When false, a touch that is already moving can grab this object by sliding onto it, without
	/// a fresh press.
	/// </summary>
	public bool needs_click = false;
	public virtual void clickDown(Touch2 touch, int button, Vector3 input_worldpos, Vector3 input_screenpos){
		transform.position = input_worldpos;
	}
	public virtual void clickUp(Touch2 touch, int button, Vector3 input_worldpos, Vector3 input_screenpos){
		transform.position = input_worldpos;
	}
	public virtual void drag(Touch2 touch, int button, Vector3 input_worldpos, Vector3 input_screenpos){
		transform.position = input_worldpos;
	}
}
public class InputListenerBoton : InputListener {
	public override void clickDown(Touch2 touch, int button, Vector3 input_worldpos, Vector3 input_screenpos){
		GetComponent<SpriteState>().handle("click");
	}
	public override void clickUp(Touch2 touch, int button, Vector3 input_worldpos, Vector3 input_screenpos){}
	public override void drag(Touch2 touch, int button, Vector3 input_worldpos, Vector3 input_screenpos){}
}
