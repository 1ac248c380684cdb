/*
 * Base receiver for InputManager; the default processInput claims no touches and returns false.
 */
using UnityEngine;

public class InputReceiver : MonoBehaviour {

	//lower priority at 0
	public int priority = 0;
	public virtual bool processInput(Touch2 [] touches, bool ispaused){
		return false;
	}
		
}
