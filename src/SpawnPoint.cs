using UnityEngine;

/// <summary>
/// A named place of the hub where the character appears, facing lookat (degrees about Y).
/// </summary>
public class SpawnPoint : MonoBehaviour {
	public float lookat;
}
