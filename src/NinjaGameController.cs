/*
 * Runs one round. Start sets up the game, selects level 0, spawns the player and the thrower, and
 * collects the wall renderers under bounds. While game_running, Update adds a point per second,
 * moves to the next Level entry once its level_time has passed, and tries a throw every freq
 * seconds. throwBall picks what to spawn from the current level's weights, a random point on a
 * random wall and an aim near the center, and spawns only if the thrower accepts. The player and
 * thrower scripts call back in for scoring, achievements and power-up effects.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class NinjaGameController : CGameController {
	
	//parametros de dificultad
	const float start_freq = 2;
	const float min_freq = 0.1f;
	const float step_sub= 0.05f;
	const float step_time = 0.1f;

	//referencias
	public GameObject ball;
	public GameObject bounds;
	public Transform center;
	public GameObject chavo;
	private NinjaCharController ichavo;
	public GameObject furioso;
	public GameObject bomba;
	public GameObject mina;
	public Transform[] bomba_zones;
	public Transform[] mina_zones;
	public GameObject[] ninja_power_ups;
	public SpriteText label_getset;

	private NinjaFuriosoController ifurioso;

	/// <summary>
	/// Balls returned by the player, shown in the end stats.
	/// </summary>
	private int pelotas_sacadas=0;

	//funcionamiento
	public Camera shencam;
	public Camera gamecam;
	Renderer[] walls;

	/// <summary>
	/// Time.time when the current level began.
	/// </summary>
	float last_level_time;
	/// <summary>
	/// Time.time of the last throw attempt.
	/// </summary>
	float last;
	int level;
	/// <summary>
	/// Fractional seconds not yet turned into score.
	/// </summary>
	float time_score;
	float total_time;

	int furioso_hit=0;

	//los niveles 
	class Level{
		/// <summary>
		/// freq is seconds between throw attempts and level_time is seconds before moving on; the
		/// other five fields are passed to CLib.pickOne in the order comun, powerup, grande, bomba,
		/// mina, and the returned index chooses what is spawned.
		/// </summary>
		public float freq=0;
		public float powerup =0;
		public float level_time=0;
		public float prob_grande=0;
		public float prob_bomba=0;
		public float prob_mina=0;
		public float prob_comun=0;
	}

	/// <summary>
	/// Played in order; the last entries last 1000 seconds and setLevel clamps at the end, so play
	/// stays on the final entry.
	/// </summary>
	Level[] levels = {
		new Level(){	//pelotas del .~tiempo
			freq=2.5f,
			level_time = 14,
			prob_comun=100,
		},
		new Level(){	//pelotas rapidas
			freq=1.5f,
			level_time=14,
			prob_comun=100,
		},
		new Level(){
			freq=1.1f,	//lirismo
			level_time=14,
			prob_comun=100,
		},
		new Level(){
			freq=1,	//lirismo con tiempo
			level_time=14,
			prob_comun=90,
			prob_mina=10
		},
		new Level(){
			freq=0.8f,	//lírismo con tiempo y bombaza
			level_time=12,
			prob_comun=90,
			prob_bomba=10,
		},
		new Level(){
			freq=1,	//power up feese
			level_time=1.5f,
			powerup = 100
		},
		new Level(){
			freq=0.8f,	//combinado
			level_time=22,
			prob_comun=80,
			prob_bomba=10,	
			prob_mina=10,
		},
		new Level(){
			freq=0.6f,	//combinado 2
			level_time=7,
			prob_comun=26,
			prob_bomba=12,	
			prob_mina=50,
			powerup=5,
		},
		new Level(){
			freq=0.5f,	//pelotas rapidas y lentas :D
			level_time=12,
			prob_comun=90,
			prob_bomba=10,
		},
		new Level(){
			freq=0.3f,	//pelotas rapidas y lentas :D
			level_time=22,
			prob_comun=90,
			powerup = 5,
		},
		new Level(){
			freq=1,	//power up feese
			level_time=1.5f,
			powerup = 100
		},
		new Level(){
			freq=0.2f, // lluvia minas
			level_time=7,
			prob_mina = 100,
		},
		new Level(){
			freq=0.3f, //lluvia de paisto
			level_time=12,
			prob_comun=90,
			powerup = 1,
		},
		new Level(){	//pelotines con bombazas
			freq=0.6f,
			level_time=12,
			prob_bomba = 100,
			prob_mina = 100,
			powerup=20,
		},
		new Level(){
			freq=0.2f, // lluvia pelotas
			level_time=12,
			prob_comun=100,
		},
		new Level(){	//pican cabza
			freq=0.2f,
			level_time=22,
			prob_comun=50,
			prob_bomba = 25,
			powerup =1,
		},
		new Level(){	//power up feese
			freq=1,
			level_time=1,
			powerup = 100
		},
		new Level(){ //caldito de pelotas
			freq=0.15f,
			level_time=15,
			prob_comun = 100,
		},
		new Level(){
			freq=0.2f, // lluvia de minas
			level_time=20,
			prob_mina = 20,
			prob_comun = 80,
			powerup = 1
		},
		new Level(){	//power up feese
			freq=1,
			level_time=1,
			powerup = 100
		},
		new Level(){ // caldo de pelotas
			freq=0.15f,
			level_time=15,
			prob_comun=100,
		},
		new Level(){ // mas minitas
			freq=0.2f,
			level_time=5,
			prob_mina = 100,
		},
		new Level(){
			freq=0.2f, // lluvia de pelotas, power up de vez en cuando
			level_time=10,
			prob_comun = 90,
			powerup = 1
		},
		new Level(){ // caldito de pelotas
			freq=0.15f,
			level_time=10,
			prob_comun=100,
		},
		new Level(){
			freq=0.2f, // lluvia de comidas variadas
			level_time=20,
			prob_comun = 50,
			prob_bomba = 25,
			powerup = 1
		},
		new Level(){	//power up feese
			freq=1,
			level_time=1,
			powerup = 100
		},
		new Level(){ //locura suprema!!!
			freq=0.15f,
			level_time=1000,
			prob_comun = 100,
			prob_mina = 5,
			prob_bomba = 5,
			powerup = 1
		},
		new Level(){ //locura suprema!!!
			freq=0.13f,
			level_time=1000,
			prob_comun = 100,
			prob_mina = 5,
			prob_bomba = 5,
			powerup = 1
		},
		new Level(){ //locura suprema!!!
			freq=0.11f,
			level_time=1000,
			prob_comun = 100,
			prob_mina = 5,
			prob_bomba = 5,
			powerup = 1
		},
		new Level(){ //locura suprema!!!
			freq=0.1f,
			level_time=1000,
			prob_comun = 100,
			prob_mina = 5,
			prob_bomba = 5,
			powerup = 1
		},
	};

	void setLevel(int l){
		// Past the last entry the index stays there, and the level timer restarts anyway.
		level = Mathf.Clamp(l,0,levels.Length-1);
		last_level_time = Time.time;
	}


	public void chavoHitsBall(GameObject ball){
		pelotas_sacadas++;
		// Exact comparison, so the report happens once, on the 150th ball.
		if (pelotas_sacadas == 150) {
			ChavoGameData.reportAchievement(1394012);
		}
		addScore (1);
	}

	public void furiosoHit(GameObject furioso,GameObject ball){
		muestraCombo ("{furioso} +50",0.5f);
		addScore (50);
		furioso_hit++;
		if (furioso_hit == 5) {
			ChavoGameData.reportAchievement(1393992);
		}
	}

	int getRandomWall(){
		// The integer overload excludes the upper bound, giving an index from 0 to walls.Length -
		// 1.
		return Random.Range(0,walls.Length);
	}

	Vector3 getRandomPoint(Renderer[] pwalls, int wall_position){
		Renderer wall = pwalls[wall_position];
		Vector3 position = wall.transform.position;
		Vector3 point = CLib.randomVector(wall.bounds);
		// A random point inside the wall's bounds is pinned to the wall's plane: walld and walli
		// fix x, wallt and wallb fix z, and any other name keeps the raw point.
		if (wall.name == "walld") {
			point.x  = position.x;
		}else if(wall.name == "walli"){
			point.x = position.x;
		}else if(wall.name == "wallt"){
			point.z = position.z;
		}else if(wall.name == "wallb"){
			point.z = position.z;
		}
		return point;
	}

	/// <summary>
	/// Yaw the thrower faces for each wall; any name not listed gets 180.
	/// </summary>
	float getWallLookAt(string wallname){
		if (wallname == "walld") {
			return 90;
		} else if (wallname == "walli") {
			return 270;
		} else if (wallname == "wallt") {
			return 0;
		} else {
			return 180;
		}
	}

	public void throwBall(){
		Level l = levels[level];
		int r = CLib.pickOne(new float[]{l.prob_comun,l.powerup,l.prob_grande,l.prob_bomba,l.prob_mina});
		int wall  = getRandomWall();
		Vector3 point = getRandomPoint(walls,wall);
		// A normalized direction toward a point within 4 units of the center, taken before the
		// height is set to 1.75 below.
		Vector3 dest = ((Random.insideUnitSphere*4 + center.position) - point).normalized;
		point.y = 1.75f;
		// A refused throw spawns nothing, yet Update still resets the throw timer.
		if (ifurioso.ballHit (point,walls[wall].gameObject)) {
			GameObject toss = null;
			// Index 2 spawns the same ball at double scale.
			if(r == 0 || r == 2){	//comun
				toss = (GameObject)Instantiate(ball);
				toss.name = "ball";
				if(r==2)
					toss.transform.localScale *= 2;
			}
			if(r == 1){
				toss = (GameObject)Instantiate(ninja_power_ups[Random.Range(0,ninja_power_ups.Length)]);
				toss.name = "powerup";
			}
			if(r == 3){
				toss = (GameObject)Instantiate(bomba);
				toss.name = "bomba";
				// For bombs and mines dest becomes a world position near a random zone instead of
				// a direction.
				dest = bomba_zones[Random.Range(0,bomba_zones.Length)].transform.position + Random.insideUnitSphere;
			}
			if(r == 4){
				toss = (GameObject)Instantiate(mina);
				toss.name = "mina";
				dest = mina_zones[Random.Range(0,mina_zones.Length)].transform.position + Random.insideUnitSphere*2;
			}
			if (toss != null) {
				//aqui vemos si el furioso debe mirar para otro lado (esto hace que se vea bien perron)
				ifurioso.lookAt(getWallLookAt(walls[wall].name));
				toss.transform.position = point;
				// The receiver gets dest through SendMessage; ninja_powerup_take, for example,
				// scales it by 5 and adds a random upward speed.
				toss.SendMessage ("setDestination", dest);
			}
		}
	}


	protected override string[] getStats(){
		// Pairs of label key and value.
		return new string[]{
			"{tiempo}",Mathf.FloorToInt(total_time)+" secs",
			"{pelotas_sacadas}",pelotas_sacadas+""
		};
	}
	
	protected override void initPowerUp(string powerup){
		Debug.Log ("using: "+powerup);
		// "vida" adds a life, "escudo" gives the player a shield and "reloj" starts slow motion;
		// other strings are only logged.
		if (powerup == "vida") {
			lives ++;
			numLivesChanged (lives);
			player.playSound ("clips/general/vidaextra",false);
		}
		if (powerup == "escudo") {
			ichavo.powerupEscudo();
		}
		if (powerup == "reloj") {
			ichavo.powerupNormal();
		}
	}

	protected override void cacheResources(){

	}

	private IEnumerator playGetSet(){
		// Each count shows on a new label, 0.7 seconds apart, about 2.1 seconds before "{ya}".
		SpriteText spr = (SpriteText)Instantiate(label_getset);
		spr.setText("3");
		yield return new WaitForSeconds(0.7f);
		spr = (SpriteText)Instantiate(label_getset);
		spr.setText("2");
		yield return new   WaitForSeconds(0.7f);
		spr = (SpriteText)Instantiate(label_getset);
		spr.setText("1");
		yield return new   WaitForSeconds(0.7f);
		spr = (SpriteText)Instantiate(label_getset);
		spr.setText("{ya}");
		player.playSound("clips/ninja/pitidoinicial",null);
	}

	private void initGameObjects(){
		// The new camera is made before the current one is destroyed and is then enabled.
		Camera cam = (Camera)Instantiate(gamecam);
		CameraManager.obj().destroyCurrent();
		CameraManager.obj().enableCam(cam);
		
		//creamos los objetos importantes
		GameObject objc = (GameObject)Instantiate(chavo);
		ichavo = objc.GetComponentInChildren<NinjaCharController>();
		
		objc = (GameObject)Instantiate(furioso);
		ifurioso = objc.GetComponent<NinjaFuriosoController>();
		
		//sacamos todos los renders de las paredes
		walls  = bounds.GetComponentsInChildren<Renderer>();
		lives = 3;
	}

	private IEnumerator fireGameOver(){
		
		player.playSound("clips/ninja/pitidofinal",null);
		// The final whistle gets 1.5 seconds before gameOver runs.
		yield return new WaitForSeconds(1.5f);
		
		gameOver ();
	}

	protected override IEnumerator gameStarted(){
		yield return StartCoroutine(playGetSet());
	}

	// Use this for initialization
	void Start () {
		// initGame runs first, then the level is reset, then the player, thrower and walls are
		// created.
		initGame();
		setLevel(0);
		initGameObjects();
	}

	void Update () {
		if (game_running) {
			float t = Time.time;
			//actualizar el puntaje cada segundo
			time_score += Time.deltaTime;
			total_time += Time.deltaTime;
			if (time_score > 1) {
				// The remainder is kept, so 1.03 seconds leaves 0.03 toward the next point.
				time_score %= 1;
				addScore (1);
			}
			//cambiar de nivel
			if(t-last_level_time>levels[level].level_time){
				setLevel(level+1);
			}
			//bola nueva
			if (t - last > levels [level].freq) {
				throwBall();
				last = t;
			}
		}
	}
}
