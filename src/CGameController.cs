using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class CGameControllerListener : MonoBehaviour {
	void Start() {
		CGameController.find().register( this.gameObject );
	}
	void OnDestroy() {
		CGameController ctrl = CGameController.find();
		if ( ctrl ) {
			ctrl.deregister( this.gameObject );
		}
	}
}

public class CGameController : CGUIListener
{
	public static string[] GRADES = { "Z", "F", "E", "D", "C", "B", "A", "A+", "S", "SS", "SSS", "SSS+" };
	public static int[] GRADES_VAL = { -1, 0, 10, 25, 75, 110, 160, 200, 250, 270, 290, 300 };

	public int ingame_gui_type = 0;
	public int ingame_pause_type = 0;

	public bool gameover = false;
	public bool play_tutorial = true;
	public bool espera_animacion_inicio = true;

	public int min_ticket_score = 50;
	public int max_ticket_score = 700;
	protected int max_tickets = 300;
	protected int grade_separator = 40;

	public string[] power_ups;

	private SpriteText label_tickets;
	private SpriteText label_lives;
	private SpriteText lbl_score;

	private GameObject ingame_gui;
	private Solapa last_solapa;

	private List<GameObject> listeners = new List<GameObject>();
	private SpriteText combo_area;

	private SoundPlayer lplayer;

	private int addscore = 0;
	private int lscore = 0;
	private int llives = 0;

	private Hashtable current_gamestate = new Hashtable();

	private bool lgame_running = false;
	private bool linput_enabled = true;

	private bool flurry_started = false;
	
	private static Dictionary<string,bool> dplay_tutorial = new Dictionary<string, bool>();

	private GameObject inventory_ingame;
	protected GameObject current_menu = null;

	public GameObject current_dialog;
	public GameObject active_menu;

	private GameObject gamecenter = null;

	protected SoundPlayer player {
		get {
			if ( !lplayer ) lplayer = CLib.GetAddComponent<SoundPlayer>( this.gameObject );
			return lplayer;
		}
	}

	public void register( GameObject listener ) {
		lock( listeners ) {
			listeners.Add( listener );
		}
	}

	public void deregister( GameObject listener ) {
		lock( listeners ) {
			listeners.Remove( listener );
		}
	}

	public void sendMessage( string msg, object param ) {
		foreach( GameObject o in listeners ) {
			o.SendMessage( msg, param, SendMessageOptions.DontRequireReceiver );
		}
	}

	public void sendMessage( string msg ) {
		foreach( GameObject o in listeners ) {
			o.SendMessage( msg, null, SendMessageOptions.DontRequireReceiver );
		}
	}
	
	protected string getGrade( int tickets ) {
		for( int i = 0; i < GRADES_VAL.Length; i++ ) {
			if ( tickets <= GRADES_VAL[i] )
				return GRADES[i];
		}
		return GRADES[ GRADES.Length - 1 ];
	}

	protected int ticketsGanados() {
		float x = score - min_ticket_score;
		float a = x / max_ticket_score * max_tickets;
		int y = Mathf.CeilToInt( a );
		if ( y > max_tickets ) 
			y = max_tickets;
		if ( y < 0 )
			y = 0;
		return y;
	}
	
///////// PUBLIC INTERFACE    
	
	public bool game_running {
		get { return lgame_running; }
	}

	public bool input_enabled {
		get { return linput_enabled;}
	}

	public static string tget( string name ) {
		object val = find().current_gamestate[name];
		if ( val == null ) return string.Empty;
		return (string)val;
	}

	public static bool tgetb( string name ) {
		return tget(name).Equals("True");
	}

	public static int tgeti( string name ) {
		return int.Parse( tget(name) );	
	}

	public static float tgetf( string name ) {
		return CLib.parseFloat( tget(name) );
	}

	public static void tset( string name, string val ) {
		find().current_gamestate[name] = val;
	}
	
	public static void tset( string name, bool val ) {
		tset(name, val?"True":"False");
	}
	
	public static void tclear( string name ) {
		find().current_gamestate[name] = null;
	}

	protected virtual void initPowerUp( string powerup ) {
		Debug.LogWarning( "initPowerUp en " + this.gameObject.name + " not implemented" );
	}
	
	protected virtual void cacheResources() {
		Debug.LogWarning( "cacheResources en " + this.gameObject.name + " not implemented" );
	}

	protected virtual string[] getStats() {
		Debug.LogWarning( "getStats en " + this.gameObject.name + " not implemented" );
		return new string[] {"stat1","0","stat2","0"};	
	}

	protected virtual void gameEnded() {
	}

	protected virtual IEnumerator gameLoaded() {
		yield return true;
	}

	protected virtual IEnumerator gameStarted() {
		Debug.LogWarning( "gameStarted en " + this.gameObject.name + " not implemented" );
		yield return true;
	}

	private static CGameController ctrl = null;
	private static object ctrl_lock = new object();

	protected void initGame() {
		// RESET
		Time.timeScale = 1.0f;
		ctrl = null;
		GlobalBackgroundMusic.stop(1);
		// PREPARE MULTITOUCH
		Input.multiTouchEnabled = true;
		CLib.clearMessages();
		// INIT GAME PROGRESS
		ChavoGameData.init();
		// INIT LANDSCAPE LOCK
		if ( FlowController.obj.getValue("disable_autorotate", 0 ) == 1 ) CLib.fixOrientation(true);
		// Update max ticket_score
		max_ticket_score = (int) FlowController.obj.getValue( "max_ticket_score", max_ticket_score );
		// fetch lives label ( can be null )
		label_lives = CLib.findOne<SpriteText>("lives");
		if ( label_lives ) label_lives.setAlpha(0);
		// be sure itween is initialized
		iTween.Init( this.gameObject );
		// cache all resources
		cacheResources();
		// start game loop ( coroutine )
		StartCoroutine( startGameSequence() );
	}

	private void initGUI() {
		if ( ingame_gui_type == 0 ) { 
			// default ingame_gui
			ingame_gui = (GameObject) Instantiate( GFactory.ingame_gui );
			lbl_score = CLib.findChildOfType<SpriteText>( ingame_gui, "lbl_score");
		}

		if ( ingame_gui_type == 1 ) {
			ingame_gui = (GameObject) Instantiate( GFactory.ingame_vecindad );
			label_tickets = CLib.findChildOfType<SpriteText>( ingame_gui, "lbl_tickets" );
			setTickets( ChavoGameData.getTickets() );
		}

		if ( ingame_gui ) ingame_gui.BroadcastMessage("forceAppear");
		if ( label_lives ) label_lives.appear();
	}

	private void showPowerup( string powerup ) {
		// destroy last solapa
		if (last_solapa)
			Destroy( last_solapa.gameObject );
		// load resources
		Solapa ob = CLib.loadGO<Solapa>("gui/solapa/solapa_powerup",true);
		// instantiate
		last_solapa = (Solapa) Instantiate( ob );
		// set texts
		last_solapa.GetComponentInChildren<SpriteBuilder>().setFrame( int.Parse( ChavoGameData.getItemInfo( powerup, "icon" ) ) );
		last_solapa.GetComponentInChildren<SpriteText>().setText( ChavoGameData.getItemInfo( powerup, "desc" ) );
	}

	public void muestraCombo( string mensaje, float fuerza ) {
		// remove old one
		if ( combo_area ) Destroy( combo_area.gameObject );
		combo_area = (SpriteText) Instantiate( GFactory.solapa_combo );
		combo_area.setText( mensaje );
		combo_area.GetComponent<SpritePunch>().punch( fuerza );
	}

	public IEnumerator muestraMensaje( string mensaje, float time, bool punch ) {
		SpriteText t = (SpriteText) Instantiate( GFactory.mensaje );
		t.setText( mensaje );
		t.forceAppear();
		if ( punch ) {
			CLib.GetAddComponent<SpritePunch>( t.gameObject ).punch( 0.5f );
		}
		yield return new WaitForSeconds(time);
		t.forceVanish();
		Destroy( t.gameObject, 0.5f );
	}

	public int lives {
		get { return llives; }
		set { 
			llives = value;
			numLivesChanged( llives );
		}
	}

	public void numLivesChanged( int lives ) {
		// UPDATE NUM LABELS
		if ( label_lives ) { 
			string numl = string.Empty;
			for( int i = 0; i < lives - 1; i++ ) {
				numl += ")";
			}
			if ( label_lives )
				label_lives.setText( numl );
		}
	}

	private void numTicketsChanged( int tickets ) {
		if ( label_tickets ) {
			label_tickets.setText( string.Empty + tickets );
		}
	}

	public void setTickets( int tickets ) {
		ChavoGameData.setTickets(tickets);
		numTicketsChanged( tickets );
	}

	public void addTickets( int number ) {
		ChavoGameData.setTickets( ChavoGameData.getTickets() + number );
	}

	protected bool firstLoad() {
		string first_key = Application.loadedLevelName + ".first_load";
        string first = ChavoGameData.info.getString( first_key );
        if ( first == null ) {
            ChavoGameData.info.addString( first_key, "f" );
            return true;
        }
        return false;
    }

    protected bool firstTutorial() {
    	string first_key = Application.loadedLevelName + ".first_load";
    	if ( !dplay_tutorial.ContainsKey( first_key ) ) {
    		dplay_tutorial.Add( first_key, true );
    		return true;
    	}
    	return false;
    }

	protected IEnumerator startGameSequence() {
		// lock input 
		linput_enabled = false;

		yield return StartCoroutine( gameLoaded() );

		if ( espera_animacion_inicio ) {
			yield return StartCoroutine( CLib.waitMessage("animacion_inicio") );
		}

		if ( play_tutorial && firstTutorial() ) {
			yield return StartCoroutine( Talkie.playTalkie( this, Application.loadedLevelName ) );
		}
		
		yield return StartCoroutine( gameStarted() );
		
		sendMessage( "GCGameStarted" ); // send event
		
		// display gui
		initGUI();

		lgame_running = true;
		linput_enabled = true;
	
		startFlurry();
	} // end start sequence

	private static float flurrytimer = 0;

	private static void startFlurryTimer() {
		flurrytimer = Time.time;
	}

	private static float stopFlurryTimer() {
		return Time.time - flurrytimer;
	}

	private void startFlurry() {
		string level = FlowController.obj.getValue(  "flurry", "none" );
		if ( !level.Equals("none") ) {
			Dictionary<string,string> n = new Dictionary<string, string>();
			n["p"] = string.Empty + getGrade(-1);
			NerdFlurry.Instance.LogEvent( level, n, true );
			flurry_started = true;
		}
	}
	
	private void stopFlurry( int tickets ) {
		lock( this ) {
			if ( flurry_started ) {
				flurry_started = false;
				string level = FlowController.obj.getValue(  "flurry", "none" );
				if( !level.Equals("none") ) {
					NerdFlurry.Instance.EndTimedEvent( level );
				}
			}
		}
	}

	public void usePowerUp( string powerup ) {
		showPowerup( powerup );
		initPowerUp( powerup );
	}

	private IEnumerator playShowTickets( GameObject tickets ) {
		SpriteText count = CLib.findChildOfType<SpriteText>(tickets,"num_tickets");

		Bounds b = CLib.findChild(tickets,"boxtickets").collider.bounds;

		// resto
		yield return StartCoroutine( CLib.waitReal( 1.5f ) );

		// KABOOM
		GameObject g = GFactory.ticket;
		int ntickets = ticketsGanados();

		int i = 0;
		for( i = 0; i < ntickets; i++ ) {
			GameObject obj = (GameObject) Instantiate( g );
			obj.transform.position = b.center + CLib.randomVector( b.extents );
			obj.transform.Translate( new Vector3( 0, 0, 1 * i ) );
			count.setText( string.Empty + i );
			player.playSound("clips/general/ding", false );
			yield return true;
		}
		count.setText( string.Empty + i );

		yield return true;
	}

	private IEnumerator playGameOver() {
		GlobalBackgroundMusic.stop(1);

		Object[] sources = FindObjectsOfType( typeof( AudioSource ) );
		foreach( AudioSource audiosource in sources ) {
			audiosource.Stop();
		}

		gameover = true;
		CLib.pause();
		
		GameObject resultados = (GameObject) Instantiate( GFactory.resultados );

		SpriteText stat1 = CLib.findChildOfType<SpriteText>(resultados, "stat1");
		SpriteText stat2 = CLib.findChildOfType<SpriteText>(resultados, "stat2");
		SpriteText num_puntaje = CLib.findChildOfType<SpriteText>(resultados, "num_puntaje");
		SpriteText num_stat1 = CLib.findChildOfType<SpriteText>(resultados, "num_stat1");
		SpriteText num_stat2 = CLib.findChildOfType<SpriteText>(resultados, "num_stat2");

		string[] vals = getStats();
		stat1.setText( vals[0] );
		num_stat1.setText( vals[1] );
		stat2.setText( vals[2] );
		num_stat2.setText( vals[3] );
		num_puntaje.setText( string.Empty + score );

		string highscore_name = FlowController.obj.getValue("highscore",null);
		float highscore = 0;
		if ( highscore_name != null ) {
			highscore = ChavoGameData.info.getNumber( "highscores." + highscore_name, 0 );
			if ( score > highscore ) {
				ChavoGameData.info.addNumber( "highscores." + highscore_name, score );
			}
		}

		SpriteText grado = CLib.findChildOfType<SpriteText>(resultados, "grado" );
		grado.setText( "{grado} " + getGrade( ticketsGanados() ) );

		if ( ingame_gui ) ingame_gui.BroadcastMessage("vanish");
		
		addTickets( ticketsGanados() );
		if ( ticketsGanados() >= max_tickets / 2 ) {
			string ac = FlowController.obj.getValue( "ac_maxtickets", string.Empty );
			if ( ac != string.Empty )
				ChavoGameData.reportAchievement( ac );
		}

		ChavoGameData.save();
		GFactory.loadCurva( true );
		GFactory.filter( true, 10 );
		#if UNITY_ANDROID && !UNITY_EDITOR
		string key_name = "gc_lb_android";
		#else
		string key_name = "gc_lb";
		#endif
		string lb = FlowController.obj.getValue( key_name, "0" );
		if ( lb != "0" ) {
			showGameCenter();
			if ( score > highscore ) {
				ChavoGameData.reportNewhighscore( lb, score );
			}
		}
		stopFlurry( ticketsGanados() );
		yield return StartCoroutine( playShowTickets( CLib.findChild(resultados,"tabla_chica") ) );
		
		yield return true;
	}
	
///// PUBLIC MODIFICATIONS
	
	public override bool handleMessage(string msg) {
		bool proc = false;
		if ( msg == "windows_key" && current_dialog ) {
			Destroy( current_dialog );
			return true;
		}
		if( msg == "pause" || ((ingame_gui && lgame_running && msg == "windows_key")) ) {
			// pause magic
			if ( !Talkie.playing_talkie ) {
				pause();
				showGameCenter();
				proc = true;
			}
		} else if ( msg == "resume" || ((ingame_gui && !lgame_running && !gameover && msg == "windows_key")) ) {
			resume();
			hideGameCenter();
			proc = true;
		}
		if ( msg == "salir" ) {
			stopFlurry( -1 );
			proc = true;
			FlowController.obj.handleEvent(msg);
		}
		if ( msg == "otravez" ) {
			proc = true;
			FlowController.obj.handleEvent(msg);
		}
		if ( msg.StartsWith("inventory") ) {
			proc = true;
			int slot = int.Parse( msg.Substring( msg.Length - 1 ) );
			int avail = ChavoGameData.getItemCount( power_ups[ slot ] );
			if ( avail > 0 ) {
				ChavoGameData.setItemCount( power_ups[ slot ], avail - 1 );
				usePowerUp( power_ups[ slot ] );
				resume();
			}
		}
		proc = handleOptionsMessage( msg ) || proc;
		return proc;
	}

	public int score {
		get { return lscore + addscore; }
	}

	public void addScore( int addscore ) {
		lscore += addscore;
		if ( lbl_score ) lbl_score.setText( string.Empty + score );
	}

	public int displayScore() {
		return lscore;
	}

	protected virtual void gamePaused() {
	}

	protected virtual void gameResumed() {
	}

	public void pause() {
		if ( lgame_running ) { // CONCURRENT SAFE
			lgame_running = false;
			CLib.pause();
			gamePaused();
			if ( ingame_gui ) ingame_gui.BroadcastMessage("vanish");
			GFactory.fader(true);
			GFactory.title_top(true, true, true, Language.lang.getTextString("pausa") );
			GameObject go = setActiveMenu( GFactory.botones_pause );
			if ( ingame_pause_type == 0 ) {
				inventory_ingame = (GameObject) Instantiate( GFactory.inventory_ingame );
			}
			GFactory.title_bottom( true, true, true, string.Empty, go );
		}
	}

	public void resume() {
		if ( ingame_gui != null ) {
			ingame_gui.BroadcastMessage("appear");
			GFactory.fader(false);
			GFactory.title_top(false, true, true, null );
			GFactory.title_bottom(false,true);
			hideGameCenter();
			setActiveMenu(null);
			if ( inventory_ingame ) {
				Destroy( inventory_ingame );
			}
		}
		CLib.resume();
		if ( !lgame_running ) {
            gameResumed();
        }
		lgame_running = true;
	}

	public void gameOver() {
		if ( lgame_running ) { // CONCURRENT SAFE
			lgame_running = false;
			if ( label_lives ) 
				label_lives.vanish();
			gameEnded();
			// gameover animation!!!
			StartCoroutine( playGameOver() );
		}
	}

	public static CGameController find() {
			return find<CGameController>();
		}
	
	public static T find<T>() where T : CGameController {
		if ( ctrl == null ) {
			lock( ctrl_lock ) {
				if ( ctrl == null )
					ctrl = CLib.findOne<T>();
			}
		}
		return (T) ctrl;
	}

	protected void setActiveDialog( GameObject obj ) {
		if ( current_dialog ) Destroy( current_dialog );
		current_dialog = (GameObject) Instantiate( obj );
	}

	protected GameObject setActiveMenu( GameObject src ) {
		if ( current_menu ) Destroy( current_menu ); 
		if ( src == null && current_menu ) Destroy( current_menu );
		if ( src ) current_menu = (GameObject) Instantiate( src ); 
		active_menu = src;
		return current_menu;
	}

	public void showGameCenter() {
		if ( !gamecenter && FlowController.obj.getValue("gc",false) ) {
			gamecenter = (GameObject) Instantiate( GFactory.gamecenter );
			gamecenter.GetComponent<SpriteBuilder>().forceAppear();
		}
	}

	public void hideGameCenter() {
		if ( gamecenter ) {
			Destroy( gamecenter );
		}
	}

	public void refreshSoundIcon() {
		SpriteBuilder builder = CLib.findOne<SpriteBuilder>("sonido_icon");
		if ( builder ) {
			builder.setFrame( ChavoGameData.tiene_sonido ? 59 : 58 );
		}
	}

	public bool handleOptionsMessage( string msg ) {
		if ( msg == "opciones" ) {
			if ( inventory_ingame )
				Destroy( inventory_ingame );
			setActiveMenu( GFactory.menu_opciones1 );
			hideGameCenter();
			refreshSoundIcon();
		}
		if ( msg == "atras" ) {
			if ( ingame_pause_type == 0 ) {
				inventory_ingame = (GameObject) Instantiate( GFactory.inventory_ingame );
				showGameCenter();
			}
			if ( ingame_pause_type == 0 || ingame_gui_type == 1 ) {
				setActiveMenu( GFactory.botones_pause );
				showGameCenter();
			}
			if ( ingame_pause_type == 2 ) {
				setActiveMenu( GFactory.menu_jugar1 );
			}
		}
		if ( msg == "atras2" ) {
			setActiveMenu( GFactory.menu_opciones1 );
			hideGameCenter();
		}
		if ( msg == "sonido" ) {
			ChavoGameData.tiene_sonido = !ChavoGameData.tiene_sonido;
			GlobalVolume.tiene_sonido = ChavoGameData.tiene_sonido;
			refreshSoundIcon();
		}
		if ( msg == "idioma" ) {
			setActiveDialog( GFactory.dialog_idioma );
		} else if ( msg.StartsWith("idioma") ) {
				int val = int.Parse( msg.Substring("idioma".Length) );
				if ( ChavoGameData.setLanguage( val ) ) {
				    ChavoGameData.save();
				    FlowController.obj.reloadState();
				} else {
					Destroy( current_dialog );
				}
			}
		if ( msg == "borrar" ) {
			setActiveDialog( GFactory.dialog_borrar );
		}
		if ( msg == "info" ) {
			FlowController.obj.handleEvent( "info" );				
		}
		if ( msg == "gamecenter" ) {
			System.Action act = () => {
				#if UNITY_ANDROID
				string key_name = "gc_lb_android";
				#else
				string key_name = "gc_lb";
				#endif
				string lb = FlowController.obj.getValue( key_name, "0" );
				if ( lb != "0" ) {
					SocialLib.showLeaderboard( lb );
				} else {
					string start = FlowController.obj.getValue( "gc_start", "none" );
					if ( start.Equals("achievements" ) ) {
						SocialLib.showAchievements();
					} else {
						SocialLib.showDashboard();
					}
				}
			};
			if ( !Social.localUser.authenticated ) {
				Social.localUser.Authenticate( ( bool success ) => { act(); } );
			} else {
				act();
			}
		}
		if ( msg == "borra_si" ) {
			stopFlurry( -1 );
			player.playSound("clips/ninja/electricidad", null );
			ChavoGameData.resetProfile();
			Destroy( current_dialog );
			FlowController.obj.handleEvent( "borrar" );
		} 
		if ( msg == "borra_no" ) {
			Destroy( current_dialog );
		}
		return msg == "opciones" || msg.StartsWith("atras") || msg == "sonido" || msg.StartsWith("idioma") || msg == "borrar" || msg == "info" || msg == "gamecenter" || msg.StartsWith("borra_");
	}
}
