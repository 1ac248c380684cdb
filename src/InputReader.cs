/*
 * Wraps Unity input so the editor's left mouse button acts as a single touch, with `first`
 * tracking the press across calls.
 */
using UnityEngine;

public class InputReader {
	bool first = true;
	public InputReader() {}
	
	public Touch2[] touches { get { 
		
		Touch2[] ts = new Touch2[GetTouchCount()];
		for(int i = 0; i < ts.Length; i++) {
			ts[i] = GetTouch(i);
		}
		return ts;
	} }
	
	public int GetTouchCount() {
		if (Application.isEditor) {
			// After a release, `first` stays false and the count stays 1, so one more GetTouch can
			// report Ended and reset it.
			return Input.GetMouseButton(0) || !first ? 1 : 0;
		}
		return Input.touchCount;
	}
	
	public Vector3 acceleration { get { 
		if (Application.isEditor) return Vector3.zero;
		
		Vector3 acc = Input.acceleration;
		// Swaps axes: device (1, 0, 0) becomes (0, -1, 0).
		return new Vector3(acc.y, -acc.x, acc.z);
	} }
	
	public Touch2 GetTouch(int index) {
		TouchPhase phase = TouchPhase.Canceled;
		if (Application.isEditor) {
			if (Input.GetMouseButton(0)) {
				if (first) {
					phase = TouchPhase.Began;
					first = false;
				} else {
					phase = TouchPhase.Moved;
				}
				
			} else {
				phase = TouchPhase.Ended;
				first = true;
			}
			                                             
        	// The index is ignored here; every index returns the mouse.
        	return new Touch2(phase, (Vector2)Input.mousePosition);
		}
		
		return new Touch2(Input.GetTouch(index));
	}
}
