/*
 * Runs a timed hidden-object game. Each level scatters target and decoy objects over shuffled
 * spawn points and shows small copies of the targets in a preview strip. Taps reach touched
 * through HiddenTouch: finding every target builds the next level, a wrong tap costs five seconds,
 * and powerup objects go through the parent's usePowerUp, with the named effects handled in
 * initPowerUp. Levels after the first go through runBuildLevel. It fades out, restores the camera
 * and ambient light, rebuilds the level, rolls level-scaled chances for extra effects, then fades
 * back in and restarts the clock. Update drains the time while timer_running is set, and a clock
 * below zero leads to game over.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class HiddenGameController : CGameController {

	public GameObject[] object_collection;
	public GameObject[] murcielas;
	private GameObject murciela;

	public GameObject spawn_points;
	public GameObject show_object;
	public SpriteText timer;
	public GameObject cam_game;
	public GameObject cam_muestra;
	public GameObject sombra;
	public GameObject error;

	public GameObject[] guis;

	public GameObject gamelight;
	private GameObject llight;

	public GameObject fantasmas;
	private GameObject fantasma;

	public GameObject[] humos;
	private GameObject humo;

	/// <summary>
	/// Captured in storeInitials when the game starts; applyInitials puts them back before each
	/// rebuilt level, undoing camera sway and randomAmbient colours.
	/// </summary>
	private Vector3 initial_cam_position;
	private Quaternion initial_cam_rotation;
	private Color initial_ambient_color;

	private bool timer_running = false;

	/// <summary>
	/// Seconds left. GCGameStarted sets it to 60, each runBuildLevel adds 10 and each wrong tap
	/// takes 5.
	/// </summary>
	private float time = 30f;
	private int encontrados = 0;
	private int total_encontrados = 0;
	private int niveles_pasados = 0;
	/// <summary>
	/// Targets the current level asks for; this sets how many preview copies pickableObjs makes and
	/// which guis entry it shows.
	/// </summary>
	private int picks_for_next = 1;

	private int bigotes = 0;

	private Transform[] spawns;

	public List<Transform> spawns_libres;

	private int current_level;

	/// <summary>
	/// sources[i] is the prefab behind target created[i], and resto holds the decoys; all three are
	/// replaced on every build.
	/// </summary>
	private List<Transform> sources = new List<Transform>();
	private List<Transform> created = new List<Transform>();
	private List<Transform> resto = new List<Transform>();

	private bool bullet_time = false;
	
	
	private void storeInitials() {
		initial_cam_position = cam_game.transform.position;
		initial_cam_rotation = cam_game.transform.rotation;
		initial_ambient_color = RenderSettings.ambientLight;
	}
	
	/// <summary>
	/// Relies on storeInitials having run first; otherwise it writes the fields' default values.
	/// </summary>
	private void applyInitials() {
		cam_game.transform.position = initial_cam_position;
		cam_game.transform.rotation = initial_cam_rotation;
		
		// Removes a HiddenMove from the controller's own object, not from cam_game, whose
		// HiddenMove runBuildLevel stops separately.
		CLib.DestroyComponent<HiddenMove>(gameObject);
		RenderSettings.ambientLight = initial_ambient_color;
	}

	protected override string[] getStats() {
		return new string[] {
			"{encontrados}", "" + total_encontrados,
			"{niveles}", "" + niveles_pasados
		};
	}

	private GameObject elementos;

	/// <summary>
	/// Slows game time to a fifth for ten seconds. A second request waits in the loop until the
	/// first ends, so slowdowns queue instead of overlapping.
	/// </summary>
	private System.Collections.IEnumerator powerupReloj() {
		while(bullet_time) yield return true;
		bullet_time = true;
		
		GameObject playsound = new GameObject("playsound");
		SoundPlayer p = CLib.GetAddComponent<SoundPlayer>(playsound);
		p.playSound("clips/general/bullettime", true);
		Time.timeScale = 0.2f;
		yield return StartCoroutine(CLib.waitReal(10f));
		Time.timeScale = 1f;
		
		yield return true;
		Destroy(playsound);
		bullet_time = false;
	}

	override protected void initPowerUp(string powerup) {
		Debug.Log("using: " + powerup);
		if(powerup == "lupa") {
			SoundPlayer.playFX("clips/hidden/lupa");
			// Hides half the decoys, rounded down. With 7 in resto, i starts at 3, and the first
			// three decoys that still exist and are not already shrinking get PickOk. Targets are
			// never in resto.
			for(int i = resto.Count/2, j = 0; i > 0 && j < resto.Count; j++) {
				if(resto[j] && resto[j].gameObject.GetComponent<PickOk>() == null) {
					resto[j].gameObject.AddComponent<PickOk>();
					i--;
				}
			}
		}
		
		if(powerup == "reloj") {
			StartCoroutine(powerupReloj());
		}
		
		if(powerup == "tiempo") {
			SoundPlayer.playFX("clips/general/vidaextra");
			time += 10f;
		}
	}

	protected override void cacheResources() { }

	protected override IEnumerator gameStarted() { //metodo del padre
		yield return true;
	}

	public IEnumerator randomAmbient() {
		// Ends with its level, even when a slowed clock lets it sleep past the next level's start.
		int level = current_level;
		while(timer_running && level == current_level) {
			float rand1 = Random.value;
			float rand2 = Random.value;
			float rand3 = Random.value;
			
			RenderSettings.ambientLight = new Color(rand1, rand2, rand3);

			yield return new WaitForSeconds(0.5f);
		}
	}

	/// <summary>
	/// Time may go negative here; updateTimer clamps it to zero and starts game over.
	/// </summary>
	public IEnumerator sacarSegundos(float penalty) {
		timer.setRGBColor(Color.red, true);
		time -= penalty;
		yield return new WaitForSeconds(0.2f);
		timer.setRGBColor(Color.white, true);
	}
	
	/// <summary>
	/// Ignores taps while the game is not running. Every other path, except an already taken
	/// object, ends by stopping the object's motion and shrinking it away with PickOk.
	/// </summary>
	public void touched(GameObject obj) {
		if(!game_running) return;
			
		string objname = obj.name;
		// Counted before the taken check, so tapping an already found object again still counts
		// toward the 30.
		if(obj.GetComponent<DataDictionary>()) {
			bigotes++;
			if(bigotes == 30) ChavoGameData.reportAchievement(1394122L);
		}
		if(objname.StartsWith("taken")) return;
		if(objname.StartsWith("ok")) {
			// Renamed first, so later taps on this object stop at the taken check.
			obj.name = "taken";
			
			// The preview copy carries the same okN name from pickableObjs, so a found target also
			// vanishes from the strip.
			GameObject pick = CLib.findChild(pickables, objname); 
			if(pick) {
				pick.AddComponent<PickOk>();
			}
				
			SoundPlayer.playFX("clips/general/swoosh");
			encontrados++;
			total_encontrados++;
			addScore(10);
			// With picks_for_next 3, the third find triggers the next build, and encontrados is
			// reset when that layout is built.
			if(encontrados >= picks_for_next) {
				niveles_pasados++;
				// Checked before the increment, so the achievement fires on clearing level 29.
				if(current_level == 29) {
					ChavoGameData.reportAchievement(1394062L);
				}
				
				buildLevel(++current_level);
			}
		} else {
			HiddenPowerup pw = obj.GetComponent<HiddenPowerup>();
			if(pw != null) {
				int powerup = pw.powerup;
				
				if(powerup == 0) usePowerUp("lupa");
				if(powerup == 1) usePowerUp("reloj");
				if(powerup == 2) usePowerUp("tiempo");
				// Switches to the parent, so the whole powerup object shrinks below and not just
				// the tapped child.
				obj = obj.transform.parent.gameObject;
			} else {
				// A wrong object gets the error prefab at its centre and costs five seconds, and
				// it still shrinks away below.
				GameObject err = (GameObject) Instantiate(error);
				chombra_sola error_sola = obj.GetComponentInChildren<chombra_sola>();
				if(error_sola) {
					error_sola.transform.parent = obj.transform.parent;
					Destroy(error_sola.gameObject);
				}
				
				CLib.positionGameObject(err, CLib.gameObjectCenter(obj.transform), 5, 5);
				StartCoroutine(sacarSegundos(5f));
			}
		}
		
		CLib.DestroyComponent<HiddenMove>(obj.gameObject);	
		CLib.DestroyComponent<HiddenAnimado>(obj.gameObject);
		
		obj.gameObject.AddComponent<PickOk>();
	}
	
	/// <summary>
	/// Places the preview copies at 0.7 scale, 1.4 units apart on x from the origin, so three
	/// targets sit at 0, 1.4 and 2.8. The whole group then moves to show_object and stays inactive
	/// until play().
	/// </summary>
	public void pickableObjs() {
		
		if(pickables) Destroy(pickables);
		pickables = new GameObject("pickables");

		Vector3 spawnpos = Vector3.zero;
		Vector3 add = new Vector3(1.4f, 0f, 0f);
		
		for(int i = 0; i < created.Count; i++) {
			Transform pick_source = (Transform) Instantiate(sources[i]);
			pick_source.localScale *= 0.7f;
			pick_source.parent = pickables.transform;
			CLib.positionGameObject(pick_source.gameObject, spawnpos, 5, 5);
			spawnpos += add;
			pick_source.name = "ok" + i;
			
			// The world target's collider becomes a sphere 1.2 times the default radius, and the
			// target takes the same okN name as its copy so touched can pair them.
			CLib.DestroyComponent<Collider>(created[i].gameObject);
			SphereCollider coll = created[i].gameObject.AddComponent<SphereCollider>();
			coll.radius *= 1.2f;
			created[i].name = "ok" + i;
		}
		
		CLib.positionGameObject(pickables, show_object.transform.position, 5, 5);
		// guis must hold at least picks_for_next entries; level 20 onward asks for 5.
		GameObject gui = (GameObject) Instantiate(guis[picks_for_next-1]);
		CLib.positionGameObject(gui, show_object.transform.position, 5, 5);
		gui.transform.parent = pickables.transform;
		gui.transform.Translate(0f, 0f, -0.5f);
		
		LayerMask layer = LayerMask.NameToLayer("players_marker3");
		CLib.setLayerRecursively(pickables, layer);
		pickables.SetActive(false);
	}
	
	public void buildLevel(int level, int picks_for_next, int picks) {
		buildLevel(level, 1, picks_for_next, picks, 0);
	}

	private GameObject pickables;
	
	Transform pick_source = null;
	Transform pick_object = null;

	IEnumerator sendMurciela() {
		yield return new WaitForSeconds(Random.Range(1f, 2f));
		murciela = (GameObject) Instantiate(murcielas[Random.Range(0,murcielas.Length)]);
	}
	
	/// <summary>
	/// Makes one tappable scene object with no shadows and a random 0.7 to 1.1 scale. It gets a
	/// MeshCollider when the root has a MeshFilter, otherwise a BoxCollider.
	/// </summary>
	private Transform buildObject(int level, Transform parent, Transform src, Transform spawn) {
		LayerMask layer = LayerMask.NameToLayer("players_marker");
		Transform obj = (Transform) Instantiate(src);
		obj.gameObject.layer = layer;
		Renderer[] rends = obj.GetComponentsInChildren<Renderer>();
		foreach(Renderer r in rends)
		{
			r.castShadows = false;
			r.receiveShadows = false;
		}

		float size = Random.Range(0.7f, 1.1f);
		obj.transform.localScale = obj.transform.localScale * size;
		
		obj.gameObject.AddComponent<HiddenTouch>();

		if(obj.gameObject.GetComponent<MeshFilter>()) {
			obj.gameObject.AddComponent<MeshCollider>();
		} else {
			obj.gameObject.AddComponent<BoxCollider>();
		}

		// Lifted by the prefab's local height times its scale, so a prefab offset 0.5 at scale 2
		// sits 1 unit above the spawn.
		obj.position = spawn.transform.position + new Vector3(0f, src.localPosition.y * src.localScale.y, 0f);
		obj.transform.parent = parent;
		
		if(obj.gameObject.animation != null) {
			obj.gameObject.AddComponent<RandAnimPlay>();
		}
		
		float rot = 30f;
		obj.transform.Rotate(Vector3.up, Random.Range(-rot, rot)); 
		
		GameObject efecto_sombra = (GameObject) Instantiate(sombra);
		efecto_sombra.transform.parent = obj;
		
		return obj;
	}

	/// <summary>
	/// Needs objs to hold more than picks_for_next entries and spawns to hold at least picks
	/// entries.
	/// </summary>
	public void buildLevel(int level, int collections, int picks_for_next, int picks, int picks_animados) {
		if(elementos) Destroy(elementos);
		elementos = new GameObject("elements");

		encontrados = 0;
		this.picks_for_next = picks_for_next;

		
		//combina los tipos de objetos de las colecciones seleccionadas.
		CLib.shuffle(object_collection, 15);
		// Only the first collections entries of the shuffled array contribute children, so the mix
		// of sets changes per level.
		Transform[] objs = CLib.getChilds(object_collection[0].transform);
		for(int i = 1; i < collections; i++) objs = CLib.mergeList(objs, CLib.getChilds(object_collection[i].transform));
		CLib.shuffle(objs, 150);
		
		//guarda las referencias de los objetos en las listas para tenerlas como parámetro.
		sources = new List<Transform>();
		created = new List<Transform>();
		resto = new List<Transform>();

		List<Transform> created_list = new List<Transform>();
		CLib.shuffle(spawns, 150);

		spawns_libres = new List<Transform>();
		
		
		
		// Targets take the first picks_for_next shuffled objects, each placed on the spawn with
		// the same index.
		for(int i = 0; i < picks && i < picks_for_next; i++) { 
			created_list.Add(buildObject(level, elementos.transform, objs[i], spawns[i]));
			created.Add(created_list[i]);
			sources.Add(objs[i]);
		}
		
		// Decoys draw from index picks_for_next upward, possibly repeating, so they never reuse a
		// target's index. Here i also equals the decoy's position in created_list.
		for(int i = picks_for_next; i < picks; i++) {
			int pos = Random.Range(picks_for_next, objs.Length);
			created_list.Add(buildObject(level, elementos.transform, objs[pos], spawns[i]));
			resto.Add(created_list[i]);
		}
		
		for(int i = picks; i < spawns.Length; i++) spawns_libres.Add(spawns[i]);
		
		Transform[] mainObjs = created_list.ToArray();
		int[] pos_mainObjs = CLib.intArray(mainObjs.Length);
		CLib.shuffle(pos_mainObjs, 150);
		
		// Removing each chosen index makes every animated object distinct, whether target or
		// decoy, and each gets the spawn it stands on.
		for(int i = 0; i < picks_animados && i < picks; i++) {
			int pos = Random.Range(0, pos_mainObjs.Length);
			 HiddenAnimado ani = mainObjs[pos_mainObjs[pos]].gameObject.AddComponent<HiddenAnimado>();
			 ani.setController(this, spawns[pos_mainObjs[pos]]);
			 ani.startAnim();
			pos_mainObjs = CLib.removeElement(pos_mainObjs, pos);
		}

		if(llight) Destroy(llight);
		// Levels 0 to 2 always get the light; later ones get it 95 times in 100.
		if(level < 3 || Random.Range(0, 100) < 95) llight = (GameObject) Instantiate(gamelight);	
		
		pickableObjs();
	}
	
	IEnumerator runBuildLevel(int level, int collections, int picks_for_next, int picks) {
		yield return StartCoroutine(runBuildLevel(level, picks_for_next, picks, 0));
	}

	/// <summary>
	/// Clears the fader texture for the fade and restores it at the end.
	/// </summary>
	IEnumerator runBuildLevel(int level, int collections, int picks_for_next, int picks, int animated_picks) {
		timer_running = false;
		Texture t = Fader.obj().renderer.material.mainTexture;
		Fader.obj().setTexture(null);
		Fader.obj().fadeOut(0.5f);
		
		yield return StartCoroutine(CLib.waitReal(0.51f));
		time += 10f;
		HiddenMove move = cam_game.GetComponent<HiddenMove>();
		// Sway stops before applyInitials resets the camera pose.
		move.stop();
		
		yield return true;
		
		applyInitials();
		buildLevel(level, collections, picks_for_next, picks, animated_picks);
		updateTimer();
		
		// Percent chance for each extra effect: level 8 gives 10, level 40 gives 50, and level 80
		// or above always passes.
		float mul = level * 1.25f;
		
		if(Random.Range(0, 100) < mul) {
			// The sway angle follows the level, held between 5 and 40.
			move.angle = (Mathf.Clamp(level, 5, 40)); 
			move.start();
		}
		
		
		//Efectos extras
		//1. Fantasma
		if(fantasma) Destroy(fantasma);
		
		//2. Humo
		if(humo) Destroy(humo);
		
		//1. Fantasma
		if(Random.Range(0, 100) < mul) {
			fantasma = (GameObject) Instantiate(fantasmas);
			ParticleEmitter pe = fantasma.GetComponent<ParticleEmitter>();
			// Emission is the level over ten, held between 1 and 3, so level 25 gives 2.5.
			pe.minEmission = Mathf.Clamp(level/10f, 1f, 3f);
			pe.maxEmission = pe.minEmission;
		}
		
		//2. Humo
		if(Random.Range(0, 100) < mul) {
			humo = (GameObject) Instantiate(humos[Random.Range(0, humos.Length)]);
		}
		
		if(llight && Random.Range(0, 100) < mul) {
			HiddenLight hl = llight.AddComponent<HiddenLight>();
			// The swing is the level over five, held between 5 and 10, so it only grows past level
			// 25.
			hl.startLight(Mathf.Clamp(level/5f, 5f, 10f));
		}
		
		//3. Murciela
		if(murciela) Destroy(murciela);
		// The bat chance stays at 20 percent at every level.
		if(Random.Range(0, 100) < 20) {
			StartCoroutine(sendMurciela());
		}
		
		Fader.obj().fadeIn(0.5f);
		yield return StartCoroutine(CLib.waitReal(0.51f));
		Fader.obj().renderer.material.mainTexture = t;
		play();
		
		// Started after play() so that timer_running is already true and its loop runs.
		if(Random.Range(0, 100) < mul) StartCoroutine(randomAmbient());
	}

	/// <summary>
	/// Arguments are collections, targets, total objects and animated objects. Level 0 builds at
	/// once without a fade. From level 20 on there are 5 targets among 32 objects, with one more
	/// animated object per level, e.g. 17 at level 25.
	/// </summary>
	public void buildLevel(int level) {
		if(level == 0)  buildLevel(level, 1, 1, 4, 0);
		if(level == 1)  StartCoroutine(runBuildLevel(level, 1, 1, 6, 0));
		if(level == 2)  StartCoroutine(runBuildLevel(level, 1, 1, 8, 0));
		if(level == 3)  StartCoroutine(runBuildLevel(level, 1, 1, 10, 1));
		if(level == 4)  StartCoroutine(runBuildLevel(level, 1, 1, 12, 1));
		
		if(level == 5)  StartCoroutine(runBuildLevel(level, 1, 2, 14, 1));
		if(level == 6)  StartCoroutine(runBuildLevel(level, 1, 2, 16, 2));
		if(level == 7)  StartCoroutine(runBuildLevel(level, 2, 2, 18, 2));
		if(level == 8)  StartCoroutine(runBuildLevel(level, 2, 2, 20, 2));
		if(level == 9)  StartCoroutine(runBuildLevel(level, 2, 2, 22, 3));
		
		if(level == 10) StartCoroutine(runBuildLevel(level, 2, 3, 24, 3));
		if(level == 11) StartCoroutine(runBuildLevel(level, 2, 3, 25, 3));
		if(level == 12) StartCoroutine(runBuildLevel(level, 2, 3, 26, 4));
		if(level == 13) StartCoroutine(runBuildLevel(level, 2, 3, 27, 5));
		if(level == 14) StartCoroutine(runBuildLevel(level, 2, 3, 28, 6));
		
		if(level == 15) StartCoroutine(runBuildLevel(level, 3, 4, 29, 7));
		if(level == 16) StartCoroutine(runBuildLevel(level, 3, 4, 30, 8));
		if(level == 17) StartCoroutine(runBuildLevel(level, 3, 4, 31, 9));
		if(level == 18) StartCoroutine(runBuildLevel(level, 3, 4, 32, 10));
		if(level == 19) StartCoroutine(runBuildLevel(level, 3, 4, 32, 11));
		
		if(level > 19)  StartCoroutine(runBuildLevel(level, 3, 5, 32, 12+(level-20)));
	}

	private void updateTimer() {
		timer.gameObject.SetActive(true);
		if(time < 0) {
			time = 0f;
			StartCoroutine(fireGameOver());
		}
		timer.setText(string.Format ("{0:0.00}", time));
	}

	/// <summary>
	/// Starts the countdown and drops the preview strip in from 2 units above over one second.
	/// </summary>
	private void play() {
		timer_running = true;

		pickables.SetActive(true);
		iTween.MoveFrom(pickables, iTween.Hash(
			"position", (pickables.transform.position + new Vector3(0, 2, 0)),
			"time", 1f,
			"easetype", iTween.EaseType.easeOutBack,
			"looptype", iTween.LoopType.none
			)
		);
	}
	
	void Update() {
		if(!game_running || !timer_running) return;
		updateTimer();
		// Time.deltaTime follows timeScale, so the reloj slowdown also slows the countdown.
		time -= Time.deltaTime;
	}

	void Start() {
		spawns = CLib.getChilds(spawn_points.transform);
		
		initGame();

		buildLevel(0);
	}
	
	/// <summary>
	/// Captures the camera and ambient state for applyInitials, then runs a 60 second clock on the
	/// level 0 layout built in Start.
	/// </summary>
	public void GCGameStarted() {
		storeInitials();
		time = 60;
		updateTimer();
		play();
		if(ChavoGameData.tiene_sonido) audio.Play();
	}

	private IEnumerator fireGameOver() {
		cam_muestra.SetActive(false);
		timer.gameObject.SetActive(false);
		gameOver();
		yield return true;
	}
}
