/*
 * Runs the target round. It loads named configurations from the "GomeraConfig" text resource,
 * spawns a blanco prefab for each non-empty line, and scores hits with a growing combo and extra
 * time. Clearing every target on a screen advances pantalla and builds a configuration from a
 * higher tier, while Update counts the timer down to a single game over. A coroutine started in
 * Awake also builds a "newconf." configuration every wait seconds.
 */
using UnityEngine;
using System.Collections;

public class GomeraConfigBuilder : CGameController {
	public string testconfig=string.Empty;
	
	public Transform limite_izq;
	public Transform limite_der;
	public Transform[] lines;
	public GameObject blanco;

	bool mirrorh;
	ConfigDataReader reader=new ConfigDataReader();
	float time=30;
	string[] levels=new string[]{"conf1.","mconf1.","conf2.","mconf2.","conf3.","mconf3.","conf4.","mconf4.","conf5.","mconf5.","conf6.","mconf6.","mconf7."};
	int dificultad;
	public SpriteState cheerpapa;
	public SpriteState cheerbebin;

	int combo;

	int pantalla;

	SpriteText scombo;

	int destroyed;
	int targets;

	void init() {
		scombo=CLib.findOne<SpriteText>("combo");
		refreshInterface();
	}

	void refreshInterface() {
		if(scombo) {
			scombo.setText("x"+combo);
		}
	}

	void initReader() {
		if(!reader.parseConfigData(CLib.readResourceText("GomeraConfig"))) {
			Debug.Log("error cargando selectconfig");
		}		
	}

	public float posH(float x) {
		if(mirrorh) {
			// Maps a fraction across the limits: with the left limit at -5 and the right at 5, 0.3
			// gives -2, or 2 when mirrored.
			return limite_der.position.x-(limite_der.position.x-limite_izq.position.x)*x;
		}
		return limite_izq.position.x+(limite_der.position.x-limite_izq.position.x)*x;
	}

	public Vector3 posLine(int line) {
		return lines[line].position;
	}

	public Vector3 posLine(int line,float h) {
		Vector3 pos=posLine(line);
		pos.x=posH(h);
		return pos;
	}

	void destroyConfig() {
		Object[] list=FindObjectsOfType(typeof(BlancoController));

		foreach(BlancoController t in list) {
			Destroy(t.gameObject);
		}
	}

	protected override IEnumerator gameStarted ()
	{
		yield return true;
	}
	
	void buildConfig(string config_name) {
		string config=reader.getString(config_name);
		if(config==null) {
			Debug.Log(config_name+" not found");
			return;
		}
		string strconfig=config.Trim();

		// Each line reads as target line, horizontal fraction, optional delay, then movement
		// tokens.
		string[] coordenates=strconfig.Split("\n".ToCharArray());

		destroyed=0;
		targets=0;

		bool mirror=(Random.Range(0,100)<50);
		mirrorh=(Random.Range(0,100)<50);
				
		mirror=false;
		mirrorh=false;

		int[] rels=new int[lines.Length];

		Vector3 addpos=new Vector3(0,0,0.01f);
		for(int i=0;i<coordenates.Length;i++) {
			string l="";

			try {
				l=coordenates[i].Trim();
				if(l.Length>0) {
					string[] line=l.Split(",".ToCharArray());
					
					int linea=int.Parse(line[0]);
					float hpos=CLib.parseFloat(line[1]);

					if(mirror) {
						if(linea==0) {
							linea=2;
						} else if(linea==2) {
							linea=0;
						}
					}

					int movpos=2;
					float animdelay=0;

					// A positive third field is taken as a delay, and the movement tokens start
					// after it; otherwise they start at index 2.
					if(line.Length>2) {
						if(CLib.parseFloat(line[2])>0) {
							animdelay=CLib.parseFloat(line[2]);
							movpos=3;
						}
					}

					GameObject o=(GameObject)Instantiate(blanco);
					
					// Each earlier target on the same line pushes this one 0.01 further in z, so
					// overlapping targets sit at distinct depths.
					o.transform.position=posLine(linea,hpos)+addpos*rels[linea];
					rels[linea]++;
					
					BlancoController controller=o.GetComponent<BlancoController>();
					controller.setMoveInfo(l,config_name,1.0f,2.0f,movpos,line);

					controller.SendMessage("salir",animdelay);
					targets++;
				}
				
			} catch(System.Exception e) {
				// A failing line is logged with its text and index and skipped, and the remaining
				// lines are still built.
				Debug.Log(e.Message+" "+config_name+"["+l+"]["+i+"]");
			}
		}
	}

	
	public void ballLost() {
		combo=0;
		refreshInterface();
	}

	public void targetHit() {

		destroyed++;

		time+=1.5f;
		combo++;
		// Score grows with the streak: hits 1, 2 and 3 add 1, 2 and 3 until ballLost resets combo.
		addScore(combo);

		refreshInterface();

		if(destroyed>=targets) {
			pantalla++;
			dificultad++;
			buildConfig(randomName());

			refreshInterface();

			if(cheerpapa && Random.Range(0,100)<20) {
				cheerpapa.handle("sequence_complete");
			}

			if(cheerbebin && Random.Range(0,100)<20) {
				cheerbebin.handle("sequence_complete");
			}


		}
	}

	string randomName(string level) {
		if(testconfig.Length>0) {
			return testconfig;
		}

		string[] keys=reader.keys(level);
		return keys[Random.Range(0,keys.Length)];
	}
	
	string randomName() {
		if(testconfig.Length>0) {
			return testconfig;
		}


		int index=0;
		int tier_step=0;
		int rand=Random.Range(0,100);

		// rand 0-70 keeps the current tier, 71-90 steps one tier up and 91-99 two; with pantalla 3
		// and rand 95 the index is 5.
		if(rand>70) {
			tier_step=1;
		}

		if(rand>90) {
			tier_step=2;
		}
		
		index=Mathf.Clamp(pantalla+tier_step,0,levels.Length-1);

		string[] keys=reader.keys(levels[index]);
		return keys[Random.Range(0,keys.Length)];
	}

	bool game_over;
	/// <summary>
	/// game_over lets the final whistle and gameOver run once, even though Update starts this
	/// coroutine again on later frames.
	/// </summary>
	IEnumerator fireGameOver() {
		if(!game_over) {
			game_over=true;
			player.playSound("clips/ninja/pitidofinal");
			yield return new WaitForSeconds(1.5f);
			gameOver();
		}
	}

	void Update() {
		if(game_running) {
			time-=Time.deltaTime;
			
			if(time<0) {
				StartCoroutine(fireGameOver());
				time=0;
			}
		}

		// Changing testconfig at runtime clears every target and rebuilds from it.
		if(last_made!=testconfig) {
			destroyConfig();
			buildConfig(randomName());

			last_made=testconfig;
		}
	}

	string last_made=string.Empty;

	float wait=4.0f;

	IEnumerator launchContinuos() {
		while(true) {
			buildConfig(randomName("newconf."));
			yield return new WaitForSeconds(wait);
		}
	}

	void Awake() {
		last_made=testconfig;
		initReader();
		init();
		initGame();

		StartCoroutine(launchContinuos());
	}
}
