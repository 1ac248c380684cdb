/*
 * Contract for input that gives an optional destination, a move direction and a look target.
 */
using UnityEngine;

public abstract class InputControllerGoDestination2 : MonoBehaviour
{
	public abstract bool destinationPosition (out Vector3 point);
	public abstract Vector3 move_direction{ get; }
	public abstract Vector3 look_at{ get; set; }
}
