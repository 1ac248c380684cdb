/*
 * Runs the credits scene: the credits text scrolls upward at 100 units per second with the titles
 * text kept at its position, the loop restarts when the titles pass a camera reference point,
 * music starts after a one-second real-time wait, and the windows key leaves the scene.
 */
using System.Collections;
using UnityEngine;

public class CreditsController : CGUIListener
{
	private Transform credits;
	private SpriteText tcredits;
	private Transform credits_titulos;
	private SpriteText tcredits_titulos;

	void Awake() {
		iTween.Init( this.gameObject );
		GFactory.filter(true);
		// find creditas & titulos
		GameObject go = GameObject.Find( "credits" );
		credits = go.transform;
		tcredits = go.GetComponent<SpriteText>();

		GameObject go2 = GameObject.Find( "credits_titulos" );
		credits_titulos = go2.transform;
		tcredits_titulos = go2.GetComponent<SpriteText>();

		StartCoroutine( playMusic() );
	}

	private IEnumerator playMusic() {
		yield return StartCoroutine( CLib.waitReal( 1 ) );
		GlobalBackgroundMusic.play("music/op_chavo");
	}

	void Update () {
			credits.position += 100 * new Vector3(0,1,0) * Time.deltaTime;
			credits_titulos.position = credits.position;
			// Once the titles' reference point rises above the camera base's, both texts are
			// placed back relative to the camera so the scroll repeats.
			if ( tcredits_titulos.worldCoordinate(8).y > SpriteCam.sprite_base.worldCoordinate(2).y ) {
				// Reset
				tcredits.positionRelativeToCam();
				tcredits_titulos.positionRelativeToCam();
			}
	}

	public override bool handleMessage(string msg)
	{
		// The windows key is treated as exit.
		if ( msg == "windows_key" ) msg = "salir";
		if ( msg == "salir" ) {
			FlowController.obj.handleEvent(msg);
			return true;
		}
		if ( msg == "mail" ) {
			string to = FlowController.obj.getDefault("mail", "info@studio.example");
			string cc = FlowController.obj.getDefault("cc", "info@studio.example");
			string subject = FlowController.obj.getDefault("subject", "la fiesta de la vecindad" );
			// Recipient, copy and subject come from flow config defaults.
			CLib.sendMail( to, cc, subject, null );
			return true;
		}
		return false;
	}
}
