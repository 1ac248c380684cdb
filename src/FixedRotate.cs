using UnityEngine;

public class FixedRotate : MonoBehaviour {
	//degrees per second
	public float x;
	public float y;
	public float z;
	private float last_time;
	void Update () {
		// Uses real time, so it keeps turning when timeScale is 0; on the first frame last_time is
		// 0, so the step covers the time since startup.
		float delta = Time.realtimeSinceStartup-last_time;
		this.transform.Rotate(x*delta, y*delta, z*delta);
		last_time = Time.realtimeSinceStartup;
	}
}
