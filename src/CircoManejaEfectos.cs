using UnityEngine;
using System.Collections;

/// <summary>
/// The circus effects that CircoIniciaEfectos starts: fireworks and confetti shown in front of the
/// camera for a time, bursts from the scene's CircoShoot cannons, and the crowd's sounds.
/// </summary>
public static class CircoManejaEfectos {

	public static void iniciaFireworks(float time) {
		muestra("circo/fireworks", time);
	}

	public static void iniciaConfetti(float time) {
		muestra("circo/confetti", time);
	}

	public static void fire(float shotsPerSecond, float time) {
		CGameController.find().StartCoroutine(dispara(shotsPerSecond, time));
	}

	public static void playAplausos() {
		SoundPlayer.playFX("clips/circo/aplausos");
	}

	public static void playGritos() {
		SoundPlayer.playFX("clips/circo/gritos");
	}

	public static void playOooohhh() {
		SoundPlayer.playFX("clips/circo/oooohhh");
	}

	static void muestra(string path, float time) {
		Transform cam = Camera.main.transform;
		GameObject efecto = (GameObject)Object.Instantiate(Resources.Load(path), cam.position + cam.forward * 15, Quaternion.identity);
		Object.Destroy(efecto, time);
	}

	static IEnumerator dispara(float shotsPerSecond, float time) {
		CircoShoot[] canones = CLib.findAll<CircoShoot>();
		for (float t = 0; t < time; t += 1f / shotsPerSecond) {
			foreach (CircoShoot canon in canones) canon.fire();
			yield return new WaitForSeconds(1f / shotsPerSecond);
		}
	}
}
