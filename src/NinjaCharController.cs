/*
 * Drives the player character, which sits under a parent object that carries the
 * CharacterController and takes all movement and turning. Each physics step turns phone tilt, or
 * the keyboard axes when either is nonzero, into motion, counts walked distance, and applies and
 * decays knockback left by hits. A swing starts on Fire1 or on a new touch, and a ball touched
 * while the sprite reports "pegando" is sent back along the parent's facing and scored through the
 * game controller. Damage goes through characterHit, which skips hits during immunity or while a
 * child named "escudo" exists, and asks the game controller to end the game at zero lives.
 */
using UnityEngine;
using System.Collections;

public class NinjaCharController : InputReceiver {

	private NinjaGameController game_controller;
	private CharacterController controller;
	/// <summary>
	/// Vertical step in world units used by move_up and move_down.
	/// </summary>
	private float relmove=1;

	public GameObject bam;
	private SpriteState sprite;
	private Transform tref;

	/// <summary>
	/// True only while runTitilar runs; characterHit ignores hits while it is set.
	/// </summary>
	public bool inmunity = false;
	public GameObject powerup_defense;
	/// <summary>
	/// Lets only one slow-motion window run at a time; a second toNormal waits until the first
	/// clears this.
	/// </summary>
	private bool bullet_time = false;

	public float walked_distance=0;
	/// <summary>
	/// Reset to zero by characterHit on each hit that costs a life.
	/// </summary>
	public float walked_distance_since_last_hit=0;

	private bool reporto_maraton=false;


	/// <summary>
	/// Accumulated knockback: hits add to it and FixedUpdate applies it and then shrinks it.
	/// </summary>
	Vector3 explosion_force = Vector3.zero;

	/// <summary>
	/// Seconds spent standing still, reset to zero on any step that walks.
	/// </summary>
	private float tiempo_quieto=0;

	public void powerupEscudo(){
		GameObject g =(GameObject) Instantiate(powerup_defense);
		// characterHit looks the shield up by this child name, so the name must not change.
		g.name = "escudo";
		g.transform.parent = transform;
		g.transform.localPosition = Vector3.zero;
	}

	public void powerupNormal(){
		StartCoroutine(toNormal());
	}

	IEnumerator toNormal(){
		// Waits one frame at a time while another slow-motion window is still active.
		while(bullet_time) {
			yield return true;
		}
		bullet_time = true;
		SpriteBuilder sb = GetComponent<SpriteBuilder>();
		sb.callFadeFromColor(Color.blue,1);
		GameObject playsound = new GameObject("playsound");
		SoundPlayer sound = playsound.GetAddComponent<SoundPlayer>();
		sound.playSound("clips/general/bullettime",true);
		yield return StartCoroutine(CLib.waitReal(0.5f));
		// Scaled time runs at 40% for the five-second wait below, then normal speed is restored.
		Time.timeScale = 0.4f;
		yield return StartCoroutine(CLib.waitReal(5));
		Time.timeScale = 1;


		yield return true;
		sb.callFadeFromColor(Color.white, 1);
		Destroy(playsound);
		bullet_time = false;

	}


	public float walkedDistance(){
		return walked_distance;
	}

	public float walkedDistanceSinceHit(){
		return walked_distance_since_last_hit;
	}


	void Awake(){
		// Registers this script so processInput receives touches.
		InputManager.manager.addListener(this,1);
		// The parent carries the CharacterController and the rotation; this object only holds the
		// sprite.
		tref = transform.parent;
		game_controller = CLib.findOne<NinjaGameController>();
		controller = tref.GetComponent<CharacterController>();
		sprite = GetComponent<SpriteState> ();
	}

	private void handleBallHit(GameObject ball){
		NinjaBallController nball = ball.GetComponent<NinjaBallController>();
		// A ball counts only while the sprite state reports "pegando" true, so touching a ball
		// without swinging does nothing here; a ball already returned is not counted again.
		if (nball && !nball.ballHitted() && sprite.getVariable("pegando") == "true") {
			// The parent's yaw becomes the return direction, scaled to a speed of 10.
			float ay = (transform.parent.rotation.eulerAngles).y;
			nball.ballHitted(CLib.fromAngleY(ay)*10);
			game_controller.chavoHitsBall(ball);
		}
	}

	private void move_down(){
		Vector3 pos = transform.position;
		pos.y -= relmove;
		transform.position = pos;
	}

	private void move_up(){
		
		Vector3 pos = transform.position;
		pos.y += relmove;
		transform.position = pos;
	}

	void OnTriggerEnter(Collider col){
		handleBallHit(col.gameObject);
	}

	/// <summary>
	/// Staying contacts are checked too, so a swing started while a ball already overlaps still
	/// returns it.
	/// </summary>
	void OnTriggerStay(Collider col){
		handleBallHit(col.gameObject);
	}

	private IEnumerator runTitilar(){
		inmunity = true;
		SpriteBuilder sb = GetComponent<SpriteBuilder>();
		// Two red-and-back cycles of 0.5 + 0.5 seconds keep immunity on for about two seconds.
		for (int i = 0; i < 2; i++) {
			sb.callFadeToColor(Color.white,Color.red,0.4f);
			yield return new WaitForSeconds(0.5f);
			sb.callFadeToColor(Color.red,Color.white,0.4f);
			yield return new WaitForSeconds(0.5f);
		}
		inmunity = false;
	}

	public void titilar(){
		StartCoroutine(runTitilar());

	}

	//si el personaje puede ser dañado puede viejo! pierde vidas
	public bool characterHit(){
		bool resultado = false;
		if (!inmunity && gameObject.transform.FindChild("escudo") == null) {
			// If the sprite state refuses "cobrar", no life is lost and the method returns false.
			if(sprite.handle("cobrar")){
				game_controller.lives--;
				if(game_controller.lives<=0){
					// Lives at zero or below start the game controller's game-over sequence.
					game_controller.SendMessage("fireGameOver");
				}
				walked_distance_since_last_hit = 0;
				resultado = true;
			}
		}
		return resultado;
	}



	public void ballHit(GameObject ball){

		if (characterHit ()) {
			// Knockback points away from the ball with strength 10; explosions below use 30.
			explosion_force += (transform.position - ball.transform.position).normalized * 10;
		
			// The parent turns to face the ball, keeping only yaw so it stays upright.
			tref.LookAt (ball.transform.position);
			Vector3 angles = tref.rotation.eulerAngles;
			angles.x = 0;
			angles.z = 0;
			tref.rotation = Quaternion.Euler (angles);
			// The ball is removed only when the hit counted; a blocked hit leaves it in play.
			Destroy (ball);
		}
	}
	public void bigexplosionHit(GameObject explosion){
		if (characterHit ()) {
			explosion_force += (transform.position - explosion.transform.position).normalized * 30;
		
			tref.LookAt (explosion.transform.position);
			Vector3 angles = tref.rotation.eulerAngles;
			angles.x = 0;
			angles.z = 0;
			tref.rotation = Quaternion.Euler (angles);
		}
	}

	public void checkPararse(){
		if (game_controller.lives > 0) {
			sprite.handle ("pararse");
		}
	}

	void Update(){

		if (Input.GetMouseButtonDown (0)) {

		}
		if (game_controller.game_running && Input.GetButtonDown ("Fire1")) {
			sprite.handle("pegar");
		}
	}

	void FixedUpdate () {

		// Reported once, the first step after total walked distance passes 1000.
		if (!reporto_maraton && walkedDistance()>1000) {
			ChavoGameData.reportAchievement(1394022);
			reporto_maraton = true;
		}

		Vector3 dir = StaticInput.acceleration;
		
		//los valores son diferentes si se esta ejecutando en el editor a si es un telefono
		if (!Application.isEditor) {
			// On a device the axes flip unless the screen is LandscapeLeft, then get scaled by 4.5
			// and clamped to [-1, 1]; for example a raw y of -0.1 becomes an x of 0.45.
			float pow = 4.5f;
			if(Screen.orientation != ScreenOrientation.LandscapeLeft){
				dir.x = -dir.x;
				dir.y = -dir.y;
			}
			dir = new Vector3 (Mathf.Clamp (-dir.y * pow, -1, 1), Mathf.Clamp(dir.z * pow,-1,1), Mathf.Clamp(dir.x * pow,-1,1));
		}

		//en el editor se aceptan desplazamientos con las teclas
		float horiz = Input.GetAxis("Horizontal");
		float vert = Input.GetAxis("Vertical");

		//si jala teclas vale lo de las teclas
		Vector3 motion = new Vector3 (dir.x, 0, dir.z)*5;
		if(horiz!=0 || vert != 0){
			motion = new Vector3(horiz,0,vert)*5;
		}
		float mag = motion.sqrMagnitude;
		// Walking continues above a squared speed of 0.8 but must exceed 1 to start from rest,
		// since tiempo_quieto is zero only right after a walking step; a squared speed of 0.9
		// keeps a walk going yet cannot start one.
		if((tiempo_quieto == 0 && mag >.8f) || (mag>1)){
			sprite.handle("caminar");
			
			if(sprite.getVariable("puede_caminar") == "true"){
				
				Vector3 prepos = tref.position;
				
				controller.SimpleMove (motion);
				tref.LookAt(tref.position+motion);
		
				// Distance comes from the real change in position, so movement blocked by walls
				// adds less.
				float diff = (tref.position-prepos).magnitude;
				walked_distance += diff;
				walked_distance_since_last_hit += diff;
				

			}else{
				controller.SimpleMove (Vector3.zero);
			}
			tiempo_quieto=0;
		}else{
			sprite.handle ("quieto");
			controller.SimpleMove (Vector3.zero);
			tiempo_quieto += Time.deltaTime;
			if(tiempo_quieto>15)
				ChavoGameData.reportAchievement(1394002);
		}
		if (explosion_force != Vector3.zero) {
			controller.SimpleMove (explosion_force);
			// Each step removes 5 × deltaTime of the force; with a 0.02 second step that is 10%
			// per step.
			explosion_force -= explosion_force * 5 * Time.deltaTime;
		}
	}

	/// <summary>
	/// Returns false when paused; otherwise it nulls the first touch that began in the shared
	/// array, starts a swing and returns true even when no touch began.
	/// </summary>
	public override bool processInput (Touch2[] touches, bool paused) {
		if(paused) return false;
		for (int i = 0; i < touches.Length; i++) {
			if(touches[i] != null && touches[i].phase == TouchPhase.Began){
				touches[i] = null;
				sprite.handle("pegar");
				break;
			}
		}
		return true;
	}

}
