using UnityEngine;

/// <summary>
/// Bomb or mine thrown by Furioso: slides to the point it is sent (setDestination) and fuse
/// seconds later leaves its explosion there. The shield's "explode" sets it off at once.
/// </summary>
public class NinjaBomba : MonoBehaviour {

	public GameObject explosion;
	public float speed = 5;
	public float fuse = 2;

	private Vector3 destination;
	private bool moving = false;

	void setDestination(Vector3 point){
		point.y = transform.position.y;
		destination = point;
		moving = true;
	}

	void Update(){
		if (moving) {
			transform.position = Vector3.MoveTowards(transform.position, destination, speed*Time.deltaTime);
			moving = transform.position != destination;
			return;
		}
		fuse -= Time.deltaTime;
		if (fuse <= 0) {
			explode();
		}
	}

	void explode(){
		// Once only: the shield and the fuse may both set it off in the same frame.
		if (!enabled) return;
		enabled = false;
		if (explosion) {
			GameObject e = (GameObject)Instantiate(explosion);
			e.transform.position = transform.position;
		}
		Destroy(gameObject);
	}
}
