/*
 * Controls the enemy that throws: NinjaGameController.throwBall asks ballHit whether a throw may
 * happen, and on success an escape effect is left at the old spot and the enemy jumps to the throw
 * point. A ball entering its trigger scores through furiosoHit only if the ball was already
 * returned by the player and the sprite accepts "hitted".
 */
using UnityEngine;

public class NinjaFuriosoController : MonoBehaviour {

	private NinjaGameController game_controller;
	private SpriteState enmascarado;

	public SpriteBuilder escape;

	// Use this for initialization
	void Awake () {
		game_controller = CLib.findOne<NinjaGameController>();
		enmascarado = GetComponentInChildren<SpriteState>();
	}

	void OnTriggerEnter(Collider col){
		NinjaBallController nballc = col.gameObject.GetComponent<NinjaBallController>();
		if (nballc && nballc.ballHitted() && enmascarado.handle ("hitted")) {
			game_controller.furiosoHit(gameObject,(nballc.gameObject));
		}
	}

	public void lookAt(float angle){
		// Only the yaw changes; the other angles stay as they are.
		transform.rotation = Quaternion.Euler (CLib.setY(transform.rotation.eulerAngles, angle));
	}

	//si puede lanzar la pelota, entonces la pelota debe ser lanzada
	public bool ballHit(Vector3 position, GameObject wall){
		bool resultado = enmascarado.handle ("throw");
		if (resultado) {
			// The effect is placed before the move, so it marks where the enemy stood.
			SpriteBuilder esc = (SpriteBuilder)Instantiate(escape);
			esc.transform.position = enmascarado.transform.position;
			esc.transform.rotation = enmascarado.transform.rotation;
			transform.position = position;
		}
		return resultado;
	}
}
