using UnityEngine;

/// <summary>
/// A launcher of the cards game: fires a copy of the card (in the card's own rotation) from
/// where it stands, along its forward axis, with an impulse of the force given.
/// </summary>
public class Canon : MonoBehaviour
{
	public void disparar(GameObject carta, float force)
	{
		GameObject c = (GameObject)Instantiate(carta, transform.position, carta.transform.rotation);
		Rigidbody rb = CLib.GetAddComponent<Rigidbody>(c);
		rb.AddForce(transform.forward * force, ForceMode.Impulse);
	}
}
