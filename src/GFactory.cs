/*
 * Static helpers that load GUI prefabs, fonts, sprites and buttons by resource path through
 * CLib.loadGO. They also show, hide and animate shared objects on the sprite camera: an intro
 * character with its logo, top and bottom title banners, a darkening filter, a fade overlay, a
 * high-score banner and a curve object. Each shared object lives in a static field, so a show call
 * reuses or rebuilds it and a hide call destroys or fades it; most of these methods hold a lock on
 * one shared object while doing so. Tweens pass ignoretimescale, so they still play while
 * Time.timeScale is zero, and Awake initialises iTween on the host object.
 */
using System.Collections;
using UnityEngine;

public class GFactory : MonoBehaviour
{
	/// <summary>
	/// Built by the first show call of filter or fader and kept afterwards; hiding only fades them,
	/// so later calls reuse the same object.
	/// </summary>
	static private SpriteBuilder sfilter,
	sfade;
	/// <summary>
	/// Set by loadCurva on its first show and never cleared here, so later show calls do nothing
	/// while this instance exists.
	/// </summary>
	static private GameObject icurva;

	/// <summary>
	/// Shared by every locked show/hide method below, so only one of them creates or destroys the
	/// shared objects at a time.
	/// </summary>
	static object lockobj = new object();

	/// <summary>
	/// Created, destroyed and reset together with logo_chavo in showIntro, so code that finds this
	/// one set expects the logo to be set too.
	/// </summary>
	static private SpriteArea sprite_chavo = null;
	static private SpriteArea logo_chavo = null;
	/// <summary>
	/// Top and bottom banners; null means hidden, and the next show call builds a new one.
	/// </summary>
	static private SpriteBuilder stitle = null;
	static private SpriteBuilder btitle = null;
	/// <summary>
	/// The one high-score banner showSolapaScore currently shows; it is cleared as soon as it
	/// starts leaving.
	/// </summary>
	static private GameObject lsolapa_highscore = null;

	/// <summary>
	/// Prefixes "fonts/" and forwards the second argument to CLib.loadGO unchanged.
	/// </summary>
	static SpriteText font (string name, bool use_cache)
	{
		return CLib.loadGO<SpriteText> ("fonts/" + name, use_cache);
	}

	static SpriteBuilder sprite (string name, bool use_cache)
	{
		// Buttons in boton below come from this same "sprites/" folder, loaded as BotonGenerico.
		return CLib.loadGO<SpriteBuilder> ("sprites/" + name, use_cache);
	}

	static BotonGenerico boton (string name, bool use_cache)
	{
		return CLib.loadGO<BotonGenerico> ("sprites/" + name, use_cache);
	}

	

	/// <summary>
	/// Loaded through CLib.loadGO on every access; the title methods pass it to SpriteText.build as
	/// the banner font.
	/// </summary>
	static public SpriteText font1{ 
		get{
			return font ("font_chavo", true);
		}
	}
	
	static public SpriteText mensaje { 
		get {
			return CLib.loadGO<SpriteText> ("gui/mensaje", true);
		}
	}
	static public SpriteText solapa_combo { 
		get {
			return CLib.loadGO<SpriteText> ("gui/solapa/solapa_combo", true);
		}
	}

	static public SpriteBuilder pause {
		get {
			return sprite ("gui/pause", false);
		}
	}

	static public GameObject ticket {
		get {
			return CLib.loadGO ("gui/ticket", true);
		}
	}

	static public SpriteText loading {
		get {
			return CLib.loadGO<SpriteText> ("gui/loading", true);
		}
	}

	static public GameObject solapa_highscore {
		get {
			return CLib.loadGO ("gui/solapa_highscore", true);
		}
	}

	static public GameObject solapa_newhighscore {
		get {
			return CLib.loadGO ("gui/solapa_newhighscore", true);
		}
	}

			

	/// <summary>
	/// Passes false as the second loadGO argument, unlike most of the gui prefabs around it.
	/// </summary>
	static public GameObject solapa_aunlocked {
		get {
			return CLib.loadGO ("gui/solapa_aunlocked", false);
		}
	}
	
	static public GameObject gerror {
		get {
			return CLib.loadGO ("gui/error", true);
		}
	}

	static public GameObject dialog_borrar {
		get {
			return CLib.loadGO ("gui/dialog_borrar", true);
		}
	}

	static public GameObject dialog_idioma {
		get {
			return CLib.loadGO ("gui/dialog_idioma", true);
		}
	}

	static public GameObject menu_jugar1 {
		get {
			return CLib.loadGO ("gui/menu_jugar1", true);
		}
	}

	static public GameObject gamecenter {
		get {
			return CLib.loadGO ("gui/gamecenter", true);
		}
	}
	
	static public GameObject igamecenter {
		get {
			return CLib.loadGO ("gui/igamecenter", true);
		}
	}

	static public GameObject menu_opciones1 {
		get {
			return CLib.loadGO ("gui/menu_opciones1", true);
		}
	}

	static public GameObject menu_sonido {
		get {
			return CLib.loadGO ("gui/menu_sonido", true);
		}
	}
	
	static public GameObject ingame_salir {
		get {
			return CLib.loadGO ("gui/ingame_salir", true);
		}
	}

	static public GameObject ingame_gui {
		get {
			return CLib.loadGO ("gui/ingame_gui", true);
		}
	}
	static public GameObject ingame_vecindad {
		get {
			return CLib.loadGO ("gui/ingame_vecindad", true);
		}
	}

	static public GameObject resultados {
		get {
			return CLib.loadGO ("gui/resultados", true);
		}
	}
	
	static public GameObject botones_pause {
		get {
			return CLib.loadGO ("gui/botones_pause", true);
		}
	}

	static public SpriteBuilder moar {
		get {
			return sprite ("gui/moar", false);
		}
	}
	
	static public SpriteBuilder violeta {
		get {
			return sprite ("gui/violeta", false);
		}
	}
	
	static public GameObject curva {
		get {
			return CLib.loadGO ("gui/curva", true);
		}
	}
	
	static public SpriteBuilder celeste {
		get {
			return sprite ("gui/celeste", false);
		}
	}
	
	static public SpriteBuilder gui1 {
		get {
			return sprite ("gui/guichavo1", false);
		}
	}
	
	static public SpriteBuilder botones {
		get {
			return sprite ("gui/botones", false);
		}
	}
	
	static public SpriteBuilder fondines {
		get {
			return sprite ("gui/fondines", false);
		}
	}
	
	static public SpriteBuilder intro {
		get {
			return sprite ("gui/intro", false);
		}
	}
	
	static public SpriteBuilder chombras { 
		get { 
			return sprite ("gui/chombras", true);
		}
	}
	
	static public SpriteBuilder fade { 
		get { 
			return sprite ("gui/fade", true);
		}
	}
	
	static public SpriteBuilder fade_col { 
		get { 
			return sprite ("gui/fade_col", true);
		}
	}
	
	static public GameObject inventory_ingame {
		get { 
			return CLib.loadGO ("gui/inventory_ingame", true);
		}
	}
	static public GameObject inventory_item {
		get { 
			return CLib.loadGO ("gui/inventory_item", false);
		}
	}

	
	static public BotonGenerico grande{
		get{
			return boton ("gui/grande", false);
		}
	}
	
	static public BotonGenerico azul{
		get{
			return boton ("gui/azul", false);
		}
	}
	
	
	static public BotonGenerico info{
		get{
			return boton ("gui/i", false);
		}
	}
	/// <summary>
	/// Logs test1 and test2 at once; yielding the returned Coroutine holds test3 back until the
	/// 5-second real-time wait has ended.
	/// </summary>
	static IEnumerator test(MonoBehaviour mono)
	{
		Debug.Log ("test1");
		Coroutine aim = mono.StartCoroutine (CLib.waitReal(5));
		Debug.Log ("test2");
		yield return aim;
		Debug.Log ("test3");
	}

	static public void showIntro (bool show, bool animate)
	{
		lock (lockobj) {

			if (show) {
				// An existing pair is destroyed first, so repeated show calls rebuild both sprites
				// instead of stacking copies; the fields are nulled because Destroy takes effect
				// only at the end of the frame.
				if (sprite_chavo) {
					Destroy (sprite_chavo.gameObject);
					Destroy (logo_chavo.gameObject);
					sprite_chavo = null;
					logo_chavo = null;
				}
				if (sprite_chavo == null) {
					sprite_chavo = SpriteBuilder.build (intro,0,"sprite_chavo");
					// Frame 0 of the intro sheet is the character; the logo uses frame 2 when the
					// language is "pr" and frame 1 otherwise.
					logo_chavo = SpriteBuilder.build (intro,(ChavoGameData.getLanguage()=="pr") ? 2 : 1,"logo_chavo");
					SpriteCam.sprite_base.addChild (sprite_chavo, 8, -0.5f, -1f, -300);
					SpriteCam.sprite_base.addChild (logo_chavo, 5, 0.4f, 0, -300);
				} 
				if (animate) {
					// Starts one parent-width to the left and bounces into place over 1.5 s; with
					// a parent width of 10 it starts at x - 10.
					iTween.MoveFrom (sprite_chavo.gameObject,
					                 iTween.Hash (
							"position", sprite_chavo.transform.position - new Vector3 (sprite_chavo.parent.bounds.size.x, 0, 0), 
							"easetype", iTween.EaseType.easeInOutBounce, 
							"looptype", iTween.LoopType.none, 
							"time", 1.5f,
							"ignoretimescale", true			      )
					                 );
			
					// The logo enters from the right by the same distance, measured on
					// sprite_chavo's parent rather than its own.
					iTween.MoveFrom (logo_chavo.gameObject,
					                 iTween.Hash (
							"position", logo_chavo.transform.position + new Vector3 (sprite_chavo.parent.bounds.size.x, 0, 0), 
							"easetype", iTween.EaseType.easeInOutBounce, 
							"looptype", iTween.LoopType.none, 
							"time", 1.5f,
							"ignoretimescale", true			      )
					                 );
				}
			} else if (animate) {
					// Hiding only slides both sprites out of view; they stay in the fields until
					// the next show destroys them. This path needs an earlier show, as
					// sprite_chavo is used without a check, and a hide without animate does
					// nothing.
					iTween.MoveTo (sprite_chavo.gameObject,
					                 iTween.Hash (
							"position", sprite_chavo.transform.position - new Vector3 (sprite_chavo.parent.bounds.size.x, 0, 0), 
							"easetype", iTween.EaseType.easeOutBack, 
							"looptype", iTween.LoopType.none, 
							"time", 1.5f,
							"ignoretimescale", true			      )
					                 );
					iTween.MoveTo (logo_chavo.gameObject,
					                 iTween.Hash (
							"position", logo_chavo.transform.position + new Vector3 (sprite_chavo.parent.bounds.size.x, 0, 0), 
							"easetype", iTween.EaseType.easeOutBack, 
							"looptype", iTween.LoopType.none, 
							"time", 1.5f,
							"ignoretimescale", true			      )
					                 );
				}
		}
	
	}

	public static SpriteBuilder bigBoard ()
	{
		// Builds a new frame-0 sprite from gui1 on each call; the caller owns it, and it is not
		// tracked here.
		return SpriteBuilder.build (gui1,0,"sbig_board");
	}

	/// <summary>
	/// Returns the banner, or null after a hide.
	/// </summary>
	public static SpriteBuilder title_top (bool show, bool show_fondo, bool animate, string title)
	{
		lock (lockobj) {
			if (show) {
				if (stitle == null) {
					stitle = SpriteBuilder.build (fondines, 0, "stitle");
					SpriteCam.sprite_base.addChild (stitle, 2, 2, -150);
				}
				// Hides only the backing sprite; the title text child keeps rendering.
				if(!show_fondo){
					stitle.renderer.enabled=false;
				}else{
					stitle.renderer.enabled=true;
				}
				// The text child is made once and found again on later calls, so a new title
				// replaces the text in place.
				SpriteText btitulo = stitle.GetComponentInChildren<SpriteText> ();
				if (btitulo == null) {
					btitulo = SpriteText.build (font1, "ltitulo", title);
					btitulo.transform.localScale = Vector3.one * 1.03f;
					stitle.addChildFixedPivot (btitulo, 4, -0.845f, -0.02f, -1);
				}
				btitulo.setText (title);

				// Drops in from one banner height above its resting position.
				if (animate) {
					iTween.MoveFrom (stitle.gameObject,
					                 iTween.Hash (
							"position", stitle.transform.position + new Vector3 (0, stitle.bounds.size.y, 0), 
							"easetype", iTween.EaseType.easeOutQuart, 
							"looptype", iTween.LoopType.none, 
							"time", 0.5f,
							"ignoretimescale", true			      )
					                 );
				}
			} else {
				// The field is cleared so the next show call builds a fresh banner.
				CLib.destroy (stitle);
				stitle = null;
			}
		}
		return stitle;
	}

	public static SpriteBuilder title_bottom (bool show, bool animate, string title)
	{
		// Shows the backing sprite and attaches no child.
		return title_bottom (show, true, animate, title, null);
	}

	/// <summary>
	/// Each show replaces a banner still shown by an earlier one.
	/// </summary>
	public static void showSolapaScore (bool show, int score)
	{
		if (show) {
			if (lsolapa_highscore)
				Destroy (lsolapa_highscore);
			// Unlike the banner methods, this runs without the lock.
			lsolapa_highscore = (GameObject)Instantiate (solapa_highscore);
			SpriteText text = CLib.findChildOfType<SpriteText> (lsolapa_highscore, "text_highscore");
			// The placeholder is prepended to the score; a score of 1500 gives "{record}: 1500".
			text.setText ("{record}: " + score);
			
			// Slides down from 100 units above.
			iTween.MoveFrom (lsolapa_highscore,
			                 iTween.Hash (
					"position", lsolapa_highscore.transform.position + new Vector3 (0, 100, 0), 
					"easetype", iTween.EaseType.easeOutQuart, 
					"looptype", iTween.LoopType.none, 
					"time", 0.5f,
					"ignoretimescale", true			      )
			                 );
		} else if (lsolapa_highscore) {
			// Stops a still-running entry tween so it does not fight the exit move.
			iTween.Stop (lsolapa_highscore);
			iTween.MoveTo (lsolapa_highscore,
			               iTween.Hash (
					"position", lsolapa_highscore.transform.position + new Vector3 (0, 100, 0), 
					"easetype", iTween.EaseType.easeOutQuart, 
					"looptype", iTween.LoopType.none, 
					"time", 0.5f,
					"ignoretimescale", true			      )
			               );
			// Destruction waits 1 s, past the 0.5 s exit tween; clearing the field now keeps a new
			// show from destroying the departing banner.
			Destroy (lsolapa_highscore, 1);
			lsolapa_highscore = null;
		}
	}
	
	/// <summary>
	/// Each call returns a new untracked instance that the caller must place and destroy.
	/// </summary>
	public static GameObject getSolapaNewScore (int score)
	{
		GameObject go = (GameObject)Instantiate (solapa_newhighscore);
		SpriteText text = CLib.findChildOfType<SpriteText> (go, "text_highscore");
		text.setText ("{new_record}: " + score);
		return go;
	}
	public static GameObject getSolapaAUnlocked (Texture2D icon, string desc)
	{
		GameObject go = (GameObject)Instantiate (solapa_aunlocked);
		SpriteText text = CLib.findChildOfType<SpriteText> (go, "text");
		text.setText (desc);
		// A null icon keeps the texture the prefab's "icon" child already has.
		if(icon!=null){
			Transform ticon = CLib.findChildOfType<Transform> (go, "icon");
			ticon.renderer.material.mainTexture=icon;
		}
		return go;
	}

	public static SpriteBuilder title_bottom (bool show, bool show_fondo, bool animate, string title, GameObject child)
	{
		lock (lockobj) {
			if (show) {
				if (btitle == null) {
					btitle = SpriteBuilder.build (fondines, 1, "sbtitle");
					SpriteCam.sprite_base.addChild (btitle,8,8, -150);
				}
				if(!show_fondo){
					btitle.renderer.enabled=false;
				}else{
					btitle.renderer.enabled=true;
				}
				SpriteText btitulo = btitle.GetComponentInChildren<SpriteText> ();
				if (btitulo == null) {
					btitulo = SpriteText.build (font1, "btitulo", title);
					btitulo.transform.localScale = Vector3.one * 0.8f;
					btitle.addChildFixedPivot (btitulo, 6, 0.94f, 0, -1);
				}
				btitulo.setText (title);
				if(child!=null){
					// Parenting the child to the banner makes it follow the banner's position and
					// its slide-in tween.
					child.transform.parent=btitle.transform;
				}

				if (animate) {
					// Rises from one banner height below its resting position.
					iTween.MoveFrom (btitle.gameObject,
					                 iTween.Hash (
							"position", btitle.transform.position- new Vector3 (0,  btitle.bounds.size.y, 0), 
							"easetype", iTween.EaseType.easeOutQuart, 
							"looptype", iTween.LoopType.none, 
							"time", 0.5f,
							"ignoretimescale", true			      )
					                 );
				}
			} else {
				CLib.destroy (btitle);
				btitle = null;
			}
		}
		return btitle;
	}

	public static SpriteBuilder title_bottom (bool show, bool animate)
	{
		// Forwards a null title, which goes to SpriteText.build and setText as null.
		return title_bottom (show, animate, null);
	}

	public static void filter (bool show, float z)
	{
		lock (lockobj) {

			if (show) {
				if (sfilter == null) {
					sfilter = SpriteBuilder.build (chombras,0,"filter");
					sfilter.scale (SpriteCam.sprite_base, 2, 1.02f, 2, 1.02f);
					// z counts only when the filter is first built; later calls with another z
					// leave it where it is.
					SpriteCam.sprite_base.addChild (sfilter, 5, 0, 0, z);
				} 
				// The hide branch fades to zero but keeps the object for reuse.
				sfilter.fixedFade (.0f, 1, 1);
			} else if (sfilter) {
				sfilter.fixedFade (.0f);
			}
		}
	}

	public static void filter (bool show)
	{
		// Uses -100 as the default depth.
		filter (show, -100);
	}

	public static void fader (bool show)
	{
		fader (show, false);
	}

	public static void fader (bool show, bool collider)
	{
		lock (lockobj) {

			if (show) {
				if (sfade == null) {
					sfade = SpriteBuilder.build (fade,0,"fade");
					sfade.scale (SpriteCam.sprite_base, 2, 1.02f, 2, 1.02f);
					// Built at depth 100, behind the filter's default of -100.
					SpriteCam.sprite_base.addChild (sfade, 5, 0, 0, 100);
				} 
				if (collider) {
					// A BoxCollider is added only on request and the overlay is moved one unit
					// along z from the sprite camera.
					if (!sfade.collider) {
						sfade.gameObject.AddComponent<BoxCollider> ();
					} 
					sfade.transform.position = SpriteCam.sprite_cam.transform.position + new Vector3 (0, 0, 1);
				} else if (sfade.collider) {
					Destroy (sfade.collider);
				}
				sfade.fixedFade (.0f, 0.8f, 0.4f);
			} else if (sfade) {
				sfade.fixedFade (.0f);
				// Hiding also removes the collider along with fading out.
				if (sfade.collider) {
					Destroy (sfade.collider);
				}
			}
		}
	}

	/// <summary>
	/// Only show=true has an effect; false returns without touching icurva.
	/// </summary>
	public static void loadCurva (bool show)
	{
		lock (lockobj) {
			if (show) {
				if (icurva == null) {
					icurva = (GameObject)Instantiate (curva);
					// Copies the main camera's position and rotation at the moment of creation.
					icurva.transform.position = Camera.main.transform.position;
					icurva.transform.rotation = Camera.main.transform.rotation;
					MeshRenderer mr = icurva.GetComponentInChildren<MeshRenderer> ();
					if(mr){
						// Fades the first child mesh in from alpha 0 over 1 s; without a
						// MeshRenderer it appears at once.
						iTween.ColorFrom (mr.gameObject, iTween.Hash ("a", 0, "time", 1, "ignoretimescale", true));
					}
				} 
			}
		}
	}	
				
	void Awake ()
	{
		// Prepares iTween on this object so the static tweens above have a host.
		iTween.Init (gameObject);
	}
	
}
