using UnityEngine;
using System.Collections;

/// <summary>
/// Cans game: a stack of cans, one of them special, and a few balls to knock it down. Lives are
/// the balls not yet thrown; a cleared stack pays for each ball left and brings a new stack with
/// full balls; the game ends when the last ball is gone.
/// </summary>
public class LatasControl : CGameController {
	public GameObject bola;
	public Transform salida;
	public GameObject pila;
	public Transform lugar_pila;
	public int bolas_pila = 3;
	public int puntos_lata = 10;
	public int puntos_especial = 50;
	public int puntos_bola = 25;

	private GameObject pila_actual;
	private int en_pie;
	private int tumbadas;
	private int pilas;

	void Awake() {
		initGame();
	}

	protected override void cacheResources() {
	}

	protected override IEnumerator gameStarted() {
		lives = bolas_pila;
		nuevaPila();
		nuevaBola();
		yield return true;
	}

	protected override string[] getStats() {
		return new string[] { "{objetivos}", "" + tumbadas, "{niveles}", "" + pilas };
	}

	/// <summary>
	/// vida is one more ball; agrandar and explosivo wait on the next ball picked up.
	/// </summary>
	protected override void initPowerUp(string powerup) {
		if (powerup == "vida") {
			lives++;
			SoundPlayer.playFX("clips/general/vidaextra");
		}
		if (powerup == "agrandar" || powerup == "explosivo") {
			CGameController.tset(powerup, true);
		}
	}

	void nuevaPila() {
		if (pila_actual) Destroy(pila_actual);
		pila_actual = (GameObject)Instantiate(pila, lugar_pila.position, lugar_pila.rotation);
		Lata[] latas = pila_actual.GetComponentsInChildren<Lata>();
		en_pie = latas.Length;
		latas[Random.Range(0, latas.Length)].special = true;
	}

	IEnumerator siguientePila() {
		yield return new WaitForSeconds(1.5f);
		nuevaPila();
	}

	void nuevaBola() {
		GameObject b = (GameObject)Instantiate(bola, salida.position, salida.rotation);
		// The special can answers only to this name.
		b.name = "bola";
	}

	public void ballTaken(BolaLatasDrag b) {
		// Nothing to do while it is held; the ball follows the drag itself.
	}

	public void ballThrown(BolaLatasDrag b) {
		lives--;
	}

	public void ballFirstHit(BolaLatasDrag b) {
		player.playSound("clips/ninja/golpe");
	}

	/// <summary>
	/// The next ball comes when the thrown one is gone; with none left the game is over.
	/// </summary>
	public void ballDestroy(BolaLatasDrag b) {
		if (!game_running) return;
		if (lives > 0) {
			nuevaBola();
		} else {
			gameOver();
		}
	}

	public void hit(GameObject lata) {
		tumbadas++;
		addScore(puntos_lata);
		if (--en_pie == 0) {
			pilas++;
			addScore(lives * puntos_bola);
			// Balls are refilled now so the ball still flying brings the next one.
			lives = bolas_pila;
			StartCoroutine(siguientePila());
		}
	}

	public void special() {
		addScore(puntos_especial);
		muestraCombo("+" + puntos_especial, 0.5f);
	}
}
