/*
 * Keeps turno at 0 after a camera path starts and at 1 as it nears its end, driven by messages
 * sent on this object.
 */
using UnityEngine;

public class ShenFade : MonoBehaviour {

	private int turno = -1;
	public static bool enable_fades = true;

	void Awake(){
		enable_fades = true;
	}

	void shenStartPath(){
		if (turno != 0) {
			turno = 0;
		}
	}

	// aim end path
	void shenEndPath(){
		if (turno != 1) {
			turno = 1;
		}
	}
}
