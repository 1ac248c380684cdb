using UnityEngine;

/// <summary>
/// The sound switch: setting it mutes or unmutes every AudioSource present, and SoundPlayer and
/// GlobalBackgroundMusic read it for the sources they start later.
/// </summary>
public static class GlobalVolume {

	private static bool sonido = true;

	public static bool tiene_sonido {
		get {
			return sonido;
		}
		set {
			sonido = value;
			foreach ( AudioSource a in Object.FindObjectsOfType( typeof( AudioSource ) ) )
				a.mute = !value;
		}
	}
}
