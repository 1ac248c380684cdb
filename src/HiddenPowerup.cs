/*
 * Holds the powerup index the controller maps: 0 lupa, 1 reloj, 2 tiempo.
 */
using UnityEngine;

public class HiddenPowerup : MonoBehaviour {

	public int powerup;

	void Start () {
	
	}
	
	void Update () {
	
	}
}
