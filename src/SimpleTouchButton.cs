using UnityEngine;

/// <summary>
/// Carries no behaviour of its own; Start and Update are empty.
/// </summary>
public class SimpleTouchButton : MonoBehaviour {
	void Start() {
	}
	
	void Update() {
	}
}
