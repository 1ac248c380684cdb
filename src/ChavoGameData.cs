/*
 * Static store for persistent game data and settings that initializes itself lazily: the info and
 * loader getters call init first, and the first init caches config readers and a texture, parses
 * the default game data and then restores saved data over it, authenticates the social service,
 * applies the language and runs tests. Item counts, tickets, language, sound flags and
 * achievements all live as keys in the one reader that info returns, and save writes them out
 * through the loader.
 */
using UnityEngine;
using System;
using System.Collections;

public static class ChavoGameData {
	private static ArrayList cache = new ArrayList();
	private static string[] langs = { "es", "en", "pr", "fr", "de", "it" };

	private static bool init_done = false;
	
	private static GameDataLoader loader {
		get {
			init();
			return GameDataLoader.obj();
		}
	}

	public static ConfigDataReader info {
		get {
			init();
			return loader.getGameData();
		}
	}

	private static int getLanguageOffset( string id ) {
		int lang = -1;
		for( int i = 0; i < langs.Length; i++ ) {
			if ( langs[i].Equals( id ) ) {
				lang = i;
				break;
			}
		}
		return lang;
	}

	public static string getLanguage() {
		string id = info.getString("config.language", "none");
		// A stored value of "none" or empty falls back to the device language, with "en" mapped to
		// "es" and "pt" to "pr".
		if (id == "none" || id == string.Empty || id == null) {
			id = LocalInfo.getDefaultLang();
			if ( id == "en" ) id = "es";
			if ( id == "pt" ) id = "pr";
		}
		int offset = getLanguageOffset( id );
		// Only the first three entries of langs are accepted here, so "fr" (offset 3) or an
		// unknown id (offset -1) both become "es".
		if ( offset < 0 || offset > 2 ) {
			id = langs[0];
		}
		Debug.Log("current_lang: " + id );
		return id;
	}
	
	public static bool setLanguage( string val ) {
		string lang = getLanguage();
		// Returns true only when the language changes; asking for the current one writes nothing.
		if ( !(lang.Equals(val)) ) {
			info.addString("config.language", val);
			Language.setLanguage( val );
			return true;
		}
		return false;
	}
	
	public static bool setLanguage( int val ) {
		// An out-of-range index such as 9 or -1 becomes langs[0].
		return setLanguage(val >= 0 && val < langs.Length ? langs[val] : langs[0]);
	}
	
	public static bool tiene_sonido {
		get {
			return info.getBool("config.tiene_sonido", true);
		}
		set {
			// Mutes or unmutes every AudioSource existing at that moment, then stores the flag.
			AudioSource[] sources = (AudioSource[]) UnityEngine.Object.FindObjectsOfType(typeof( AudioSource ));
			foreach(AudioSource a in sources)
				a.mute = !value;
			info.setBool("config.tiene_sonido", value);
		}
	}

	public static bool tiene_efectos {
		get {
			return info.getBool("config.tiene_efectos", true);
		}
		set {
			info.setBool("config.tiene_efectos", value);
		}
	}

	public static void resetProfile() {
		SocialLib.resetAchievements();
		loader.resetProfile();
		initGameData();
	}

	public static int getItemCount( string name ) {
		string val = info.getString( name + "_count" );
		// A missing or empty entry counts as zero, so a new item reads as 0 instead of failing to
		// parse.
		if ( val == null || val == string.Empty ) val = "0";
		return int.Parse( val ); 
	}
	
	public static void setItemCount( string name, int val ) {
		info.addNumber( name + "_count", val );
	}
	
	public static void addItem( string name ) {
		int count = getItemCount( name );
		setItemCount( name, count + 1 );
	}
	
	public static int getTickets() {
		return getItemCount("tickets");
	}

	public static void setTickets( int tickets ) {
		setItemCount( "tickets", tickets );
	}
	
	public static string getItemInfo( string name, string field ) {
		return Language.lang.buildTextString( Language.lang.getString("inventario." + name + "." + field) );
	}
	
	// Load all config into the cache
	private static void cacheReader() {
		ConfigDataReaderCache.reader("flow");
		// cache lang
		if ( Language.lang == null ) Debug.Log ("langugage file not found");
		// cache boton
		ConfigDataReaderCache.reader("gsm/boton");
		// cache turntable
		ConfigDataReaderCache.reader("gsm/turntable");
		// cache Images
		ConfigDataReaderCache.reader("chavosprite");
	}
	
	private static void cacheComponent( Texture t ) {
		// Kept across scene loads and held in the cache list.
		UnityEngine.GameObject.DontDestroyOnLoad( t );
		cache.Add(t);
	}
	
	private static void initGameData() {
		info.parseConfigData( CLib.readResourceText("config/gamedata") );
		// Defaults from the resource file are parsed first, so saved values restored afterwards
		// take precedence.
		loader.restoreGameData();
	}

	private static void cacheComponents() {
		BotonGenerico c = GFactory.azul;
		cacheComponent( c.renderer.sharedMaterial.mainTexture );
	}

	public static void save() {
		loader.storeGameData();
	}

	public static void reportAchievement( long id ) {
		reportAchievement( "" + id );
	}

	public static void reportAchievement( string id ) {
		// An achievement is marked "1" before unlocking, so each id unlocks at most once per
		// profile.
		if ( "0".Equals( info.getString( "achievements." + id, "0" ) ) ) {
			info.addString( "achievements." + id, "1" );
			// Maps the id to a platform key from the flow config's root values, falling back to
			// the id itself.
			string key = FlowController.obj.getRootValue( "achievements_ids_android.a" + id, id );
			Debug.Log ("fired ac: " + id + ":" + key);
			SocialLib.achievementUnlock( key );
		}
	}
	
	public static void reportNewhighscore( long leaderboard, int score ) {
		reportNewhighscore("" + leaderboard, score );
	}
	
	public static void reportNewhighscore( string leaderboard, int score ) {
		SocialLib.submitHighscore( leaderboard, score );
		BannerDisplayer.displayBanner( GFactory.getSolapaNewScore( score ) );
	}

	private static void initSocialLib() {
		SocialLib.Authenticate();
	}

	public static void init() {
		if ( !init_done ) {
			// Set before the steps below because they read info, whose getter calls init again;
			// the flag makes that nested call return at once.
			init_done = true;
			cacheReader();
			cacheComponents();
			initGameData();
			initSocialLib();
			Language.setLanguage( getLanguage() );
			ChavoTests.runTests();
			GlobalVolume.tiene_sonido = tiene_sonido;
		}
	}
}
