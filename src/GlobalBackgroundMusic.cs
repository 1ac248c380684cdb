using UnityEngine;
using System.Collections;

/// <summary>
/// One music source on SoundPlayer's shared object, so the music goes on across scene loads.
/// </summary>
public static class GlobalBackgroundMusic {

	private static AudioSource source = null;
	// Raised by every play and stop, so a fade that is overtaken leaves the source alone.
	private static int generation = 0;

	public static void play( string path ) {
		play( path, false );
	}

	public static void play( string path, bool loop ) {
		AudioClip clip = (AudioClip) Resources.Load( path, typeof( AudioClip ) );
		if ( clip == null ) {
			Debug.LogWarning( "music not found: " + path );
			return;
		}
		generation++;
		if ( !source ) source = SoundPlayer.shared.gameObject.AddComponent<AudioSource>();
		source.clip = clip;
		source.loop = loop;
		source.volume = 1f;
		source.mute = !GlobalVolume.tiene_sonido;
		source.Play();
	}

	/// <summary>
	/// Fades the music out over fade seconds of real time (so also while the game is paused), then
	/// stops it.
	/// </summary>
	public static void stop( float fade ) {
		if ( !source ) return;
		generation++;
		SoundPlayer.shared.StartCoroutine( fadeOut( fade, generation ) );
	}

	private static IEnumerator fadeOut( float fade, int gen ) {
		float start = Time.realtimeSinceStartup;
		float from = source.volume;
		float t;
		while ( ( t = Time.realtimeSinceStartup - start ) < fade ) {
			if ( gen != generation || !source ) yield break;
			source.volume = from * ( 1f - t / fade );
			yield return null;
		}
		if ( gen == generation && source ) source.Stop();
	}
}
