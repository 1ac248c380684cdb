using UnityEngine;

public class FixedRotate : MonoBehaviour {
	//degrees per second
	public float x;
	public float y;
	public float z;
	private float last_time;
	void OnEnable () {
		last_time = Time.realtimeSinceStartup;
	}
	void Update () {
		// Uses real time, so it keeps turning when timeScale is 0.
		float delta = Time.realtimeSinceStartup-last_time;
		this.transform.Rotate(x*delta, y*delta, z*delta);
		last_time = Time.realtimeSinceStartup;
	}
}
