/*
 * On start, spawns copies of the boom, fire, star and smoke prefabs around this object's position.
 * It can play a sound and notify colliders within a radius, then destroys itself after ttl
 * seconds.
 */
using UnityEngine;
using System.Collections;

/*
	Explosion de carro: instancia los particles y overlays
	que cumplen el efecto explosion.
*/
public class bigexplosion : MonoBehaviour{

	//base vars
	public string kaboom = null;
	public float ttl = 0.2f;
	//sub gameobjects
	public GameObject boom = null;
	public GameObject fire = null;
	public GameObject humo = null;
	public GameObject star1 = null;
	public GameObject star2 = null;
	//effects vars
	public float scale_boom = 1f;
	
	public float scale_fire = 1f;
	public float rotate_fire = 200f;
	public float fade_fire = 1f;

	public int humo_count = 5;
	public float scale_humo = 1f;

	public int star_count = 15;
	public float scale_stars = 1f;
	/// <summary>
	/// Starts false, so stars alternate beginning with star2; 15 stars give 8 of star2 and 7 of
	/// star1.
	/// </summary>
	private bool star1_next;

	//Message to children
	public bool notify_message = false;
	public float notify_radius = 1f;

	IEnumerator killme(){
		yield return new WaitForSeconds (ttl);
		Object.Destroy (gameObject);	
	}

	/// <summary>
	/// The prefab's own position is added as an offset to this object's position, and its scale is
	/// multiplied rather than replaced.
	/// </summary>
	GameObject build(GameObject src, float scale){
		GameObject piece = ((GameObject)Object.Instantiate (src));
		piece.transform.position = this.transform.position + piece.transform.position;
		piece.transform.localScale = piece.transform.localScale * scale;
		return piece;
	}

	void run(){
		//explosion lambert01
		GameObject explosion = build (this.boom, scale_boom);
		// Both null and empty names skip the sound.
		if (this.kaboom != null && this.kaboom != string.Empty) {
			SoundPlayer sp = explosion.GetAddComponent<SoundPlayer> ();
			sp.playSound (this.kaboom);
		}
		//fire lambert02 rotate into 0
		if (fire) {
			// Two copies spin in opposite directions; the fire prefab must carry AutoMove and
			// FadeAndDestroy.
			GameObject fire_left = build (this.fire, scale_fire);
			fire_left.GetComponent<AutoMove> ().rotate = new Vector3 (0f, 0f, rotate_fire);
			fire_left.GetComponent<FadeAndDestroy> ().fade_time = fade_fire;
			GameObject fire_right = build (this.fire, scale_fire);
			fire_right.GetComponent<AutoMove> ().rotate = new Vector3 (0f, 0f, -rotate_fire);
			fire_right.GetComponent<FadeAndDestroy> ().fade_time = fade_fire;
		}
		//stars lambert04,05 move up
		for (var i = 0; i < star_count; i++) {
			var star = build ((star1_next) ? star1 : star2 , scale_stars);
			star1_next ^= true;
			var speed = Random.insideUnitSphere;
			// Horizontal drift comes from the unit sphere, while y is always between 1 and 2, so
			// every star rises.
			var dir = new Vector3(speed.x,Random.Range(1f,2f),speed.z);
			star.GetComponent<AutoMove>().move = dir;
		}
		//humo lambert06 move random
		for (var i = 0; i < humo_count; i++) {
			var humoctl = build (this.humo, scale_humo);
			// Smoke drifts in any direction, with a speed of up to 1 on each axis.
			humoctl.GetComponent<AutoMove>().move = Random.insideUnitSphere;
		}
		//explosion message to everyone inside them
		if (notify_message) {
			// Each collider overlapping the radius receives exploded with the blast position;
			// receivers are optional.
			Collider[] overlap = Physics.OverlapSphere (this.transform.position, notify_radius);
			for (var i = 0; i < overlap.Length; i++) {
				overlap[i].SendMessage("exploded",this.transform.position,SendMessageOptions.DontRequireReceiver);
			}
		}
		//itselfDestruct
		StartCoroutine (killme ());
	}

	void Start () {
		run();
	}
}
