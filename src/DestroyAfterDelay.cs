using UnityEngine;

public class DestroyAfterDelay : MonoBehaviour
{
	public float delay = 15f;
	
	// Use this for initialization
	void Start ()
	{
		// The timer starts when Start runs, so the delay counts from the first frame the object is
		// active, not from creation.
		Destroy (gameObject, delay);
	}
}
