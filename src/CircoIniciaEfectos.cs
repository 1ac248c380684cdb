/*
 * A one-shot trigger the player sets off. It starts each effect with a positive duration or set
 * flag, may light a checkpoint, and then removes itself.
 */
using UnityEngine;

public class CircoIniciaEfectos : MonoBehaviour {

    public float tiempo_firework;
    public float tiempo_confetti;

    public float tiempo_disparo;
    public float disparos_por_segundo;

    public bool play_aplausos;
    public bool play_gritos;
    public bool play_ooooohhhh;
    public GameObject activa_checkpoint;

	void OnTriggerEnter(Collider collider) {
		// Tested on the root so any child collider of the player counts.
		if (collider.transform.root.tag == "Player")
		{ if (tiempo_firework > 0)
			CircoManejaEfectos.iniciaFireworks(tiempo_firework);
		if (tiempo_confetti > 0)
			CircoManejaEfectos.iniciaConfetti(tiempo_confetti);
		if (tiempo_disparo > 0)
			CircoManejaEfectos.fire(disparos_por_segundo,tiempo_disparo);
		if (play_aplausos)
			CircoManejaEfectos.playAplausos();
		if (play_gritos)
			CircoManejaEfectos.playGritos();
		if (play_ooooohhhh)
			CircoManejaEfectos.playOooohhh();
        if (activa_checkpoint)
            activa_checkpoint.SendMessage("encenderCheckpoint", SendMessageOptions.DontRequireReceiver);
        // Destroying itself makes the effects fire only once.
        Destroy(gameObject);
		}
	}

}
