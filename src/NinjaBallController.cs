/*
 * Moves a ball flat across the ground by a stored force while it spins about a random axis, and
 * lets it be struck once. Once struck, a rebotina ball strikes any other ball it touches, sending
 * that ball away from itself at its own speed.
 */
using UnityEngine;

public class NinjaBallController : MonoBehaviour {

	public bool rebotina = false;

	private Vector3 force;

	public GameObject bam;

	public AudioClip clip;
	private Vector3 rot_vector = Vector3.zero;
	private Vector3 rot_vector_add = Vector3.zero;
	private bool ball_hitted = false;

	private SoundPlayer player;

	public void setDestination(Vector3 force) {
		// Dropping y keeps the motion flat; Update moves the ball by five times this per second.
		force.y = 0;
		this.force = force;
	}

	public void ballHitted(Vector3 force) {
		// Only the first hit counts, including hits passed on from other balls.
		if(!ball_hitted) {
			ball_hitted = true;
			player.playSound("clips/ninja/boing1", null);
			setDestination(force);
			if(this.bam != null) {
				GameObject bam_instance = (GameObject) Instantiate(this.bam);
				bam_instance.transform.position = transform.position;
			}
		}
	}

	public bool ballHitted() {
		return ball_hitted;
	}

	// Use this for initialization
	void Start () {
		player = CLib.GetAddComponent<SoundPlayer>(gameObject);
		rot_vector = Random.onUnitSphere;
		rot_vector.x = 0;
	}
	
	// Update is called once per frame
	void Update () {
		rot_vector_add += (rot_vector * Time.deltaTime * 360 * 2);
		Vector3 imove = (force * 5) * Time.deltaTime;
		rigidbody.MoveRotation(Quaternion.Euler(rot_vector_add));
		rigidbody.MovePosition(rigidbody.position + imove);
	}

	void OnTriggerEnter(Collider col) {
		if(rebotina == false || ball_hitted == false) return;
		NinjaBallController ball = col.GetComponent<NinjaBallController>();
		if(ball != null) {
			Vector3 dif = ball.transform.position - transform.position;
			// With a force of length 2 here and the other ball directly along +x, the other
			// receives (2, 0, 0).
			ball.ballHitted(dif.normalized * force.magnitude);
		}
	}
}
