using UnityEngine;

/// <summary>
/// The circus player, a rigid body. Each new touch off the GUI (from the CircoLineController beside it) jumps
/// toward the touched point when standing or hanging, or steers toward it in the air. The engine
/// resolves no contacts, so landing on what it falls onto is done here. A fall below limite, or a
/// bomb's knock (which frees its rotation), costs a life.
/// </summary>
public class CircoPlayerController : MonoBehaviour {
	public bool isGrabbed;
	public int look_direction = 1;

	private float velocidad = 8f;
	private float salto = 10f;
	private float rebote = 14f;
	private float limite = -10f;
	private float radio_iman = 8f;
	private CircoGameController control;
	private Vector3 inicio;
	private bool en_juego;
	private bool en_suelo;
	private bool doble_salto;
	private bool salto_extra;
	private bool iman;
	private bool perdido;
	private float derribado;

	void Awake() {
		control = CLib.findOne<CircoGameController>();
		rigidbody.freezeRotation = true;
		GetComponent<CircoLineController>().event_handler = toque;
	}

	void toque(Vector2 pos, Vector3 viewport, Touch info) {
		RaycastHit hit;
		if (!control.game_running || perdido || !rigidbody.freezeRotation || Physics.Raycast(CameraManager.obj().sprites.ScreenPointToRay(pos), out hit)) return;
		Camera cam = Camera.main;
		Vector3 destino = cam.ViewportToWorldPoint(new Vector3(viewport.x, viewport.y, transform.position.z - cam.transform.position.z));
		// The horizontal speed that lands at the touched x after a jump's flight, at most velocidad.
		float vx = Mathf.Clamp((destino.x - transform.position.x) * -Physics.gravity.y / (2 * salto), -velocidad, velocidad);
		if (Mathf.Abs(vx) > 0.5f) look_direction = vx > 0 ? 1 : -1;
		if (isGrabbed || en_suelo || salto_extra) {
			if (!isGrabbed && !en_suelo) salto_extra = false;
			suelta();
			rigidbody.velocity = new Vector3(vx, salto, 0);
			en_suelo = false;
		} else {
			rigidbody.velocity = new Vector3(vx, rigidbody.velocity.y, 0);
		}
	}

	void FixedUpdate() {
		if (!en_juego) {
			// Where this run starts (a chosen checkpoint moves the player before the game starts).
			en_juego = control.game_running;
			inicio = transform.position;
		}
		en_suelo = false;
		if (!rigidbody.freezeRotation) {
			suelta();
			derribado += Time.deltaTime;
			if (derribado > 2) pierde();
		}
		if (transform.position.y < limite) pierde();
	}

	void Update() {
		if (!iman) return;
		foreach (Collider c in Physics.OverlapSphere(transform.position, radio_iman))
			if (c.tag == "pickup") c.transform.position = Vector3.MoveTowards(c.transform.position, transform.position, 10 * Time.deltaTime);
	}

	void OnCollisionEnter(Collision c) {
		apoya(c);
	}

	void OnCollisionStay(Collision c) {
		apoya(c);
	}

	// Stands on a collider it falls onto from above, kept slightly inside it so the contact stays.
	void apoya(Collision c) {
		if (!rigidbody.freezeRotation || isGrabbed || rigidbody.velocity.y > 0 || c.contacts[0].normal.y <= 0) return;
		if (c.gameObject.GetComponent<CircoCamaElastica>()) return;
		transform.position += new Vector3(0, c.collider.bounds.max.y - collider.bounds.min.y - 0.01f, 0);
		rigidbody.velocity = Vector3.zero;
		en_suelo = true;
		salto_extra = doble_salto;
	}

	void OnTriggerEnter(Collider c) {
		if (c.tag == "pickup" && c.enabled) {
			c.enabled = false;
			control.addPickup(1);
			SoundPlayer.playFX("clips/general/ding");
			Destroy(c.gameObject);
		}
		// A trigger that lights a checkpoint makes it the place to come back to.
		CircoIniciaEfectos efecto = c.GetComponent<CircoIniciaEfectos>();
		if (efecto && efecto.activa_checkpoint) inicio = efecto.activa_checkpoint.transform.position + new Vector3(0, 2, 0);
	}

	void camaElastica(GameObject cama) {
		rigidbody.velocity = new Vector3(rigidbody.velocity.x, rebote, 0);
		salto_extra = doble_salto;
	}

	void grab(GameObject gancho) {
		if (!rigidbody.freezeRotation || perdido) return;
		isGrabbed = true;
		rigidbody.velocity = Vector3.zero;
		rigidbody.isKinematic = true;
		transform.position = gancho.transform.position - new Vector3(0, 1.2f, 0);
	}

	void suelta() {
		isGrabbed = false;
		rigidbody.isKinematic = false;
	}

	void usaMagnetico() {
		iman = true;
	}

	void usaDobleSalto() {
		doble_salto = true;
		salto_extra = true;
	}

	void pierde() {
		if (perdido || !control.game_running) return;
		perdido = true;
		control.SendMessage("lost");
	}

	void spawn() {
		CircoCamaElastica.resetAll();
		suelta();
		transform.position = inicio;
		transform.rotation = Quaternion.identity;
		rigidbody.velocity = Vector3.zero;
		rigidbody.angularVelocity = Vector3.zero;
		rigidbody.freezeRotation = true;
		derribado = 0;
		perdido = false;
		CLib.findOne<CircoCam>().initCam();
	}
}
