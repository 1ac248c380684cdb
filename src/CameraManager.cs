/*
 * Keeps one active camera at a time and finds the sprite camera on demand. enableCam turns off the
 * old camera and its listener. It then turns on the new one, activates its object and sends it
 * camEnabled. The chase and look-at cameras answer that message by targeting the player.
 */
using UnityEngine;

public class CameraManager : MonoBehaviour
{
	static CameraManager sing=null;
	Camera icurrent=null;
	public Camera current{
		get{
			// With no camera chosen, this falls back to Camera.main.
			return icurrent==null?Camera.main:icurrent;
		}
		set{
			icurrent=value;
		}
	}

	Camera isprite=null;
	public Camera sprites{
		get{
			if(isprite==null){
				isprite=SpriteCam.sprite_cam.camera;
			}
			return isprite;
		}
	}

	public void destroyCurrent(){
		if(current){
			GameObject.Destroy(current.gameObject);
			current=null;
		}
	}
	public void enableCam(Camera cam){
		if(current){
			AudioListener al=current.GetComponent<AudioListener>();
			if(al!=null)al.enabled=false;
			current.enabled=false;
		}
		current=cam;
		if(current){
			current.enabled=true;
			AudioListener al=current.GetComponent<AudioListener>();
			if(al!=null)al.enabled=true;
			current.gameObject.SetActive(true);
			if(current.gameObject){
				current.gameObject.SendMessage("camEnabled", null,SendMessageOptions.DontRequireReceiver);
			}
		}
	}
	void Start () {
		enableCam(current);
	}
	public static CameraManager obj(){
		if(sing)return sing;
		return CLib.getSingleton<CameraManager>(ref sing,"CameraManager");
	}
}
