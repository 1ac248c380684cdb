/*
 * On a collision with an object named "bola", plays a hit clip and sends "hit" to this object's
 * SpriteState.
 */
using UnityEngine;

public class BarrigaJuego : MonoBehaviour
{

	SpriteState state;
	SoundPlayer player;


	void Start ()
    {
		player = CLib.GetAddComponent<SoundPlayer>(gameObject);

		state = GetComponent<SpriteState>();
	}

	void OnCollisionEnter (Collision col)
    {
		if (col.collider.name == "bola")
        {
			player.playSound("clips/ninja/golpe");
			state.handle("hit");
		}
	}
}
