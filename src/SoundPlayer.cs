using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Plays clips from Resources through AudioSources on its object: one source per clip path, so
/// different sounds overlap and a repeated one restarts. The sound setting is GlobalVolume's.
/// </summary>
public class SoundPlayer : MonoBehaviour {

	private static SoundPlayer fx = null;
	private Dictionary<string, AudioSource> sources = new Dictionary<string, AudioSource>();

	/// <summary>
	/// The player on an object that survives scene loads; playFX and GlobalBackgroundMusic use it.
	/// </summary>
	internal static SoundPlayer shared {
		get {
			if ( !fx ) {
				GameObject go = new GameObject( "GlobalSound" );
				DontDestroyOnLoad( go );
				fx = go.AddComponent<SoundPlayer>();
			}
			return fx;
		}
	}

	public static void playFX( string path ) {
		shared.playSound( path );
	}

	public void playSound( string path ) {
		play( path, false, 1f, null );
	}

	public void playSound( string path, bool loop ) {
		play( path, loop, 1f, null );
	}

	public void playSound( string path, float volume ) {
		play( path, false, volume, null );
	}

	/// <summary>
	/// The listener, when not null, gets "audio_complete" once the clip has played
	/// (VecindadGameController chains its ambient sounds that way).
	/// </summary>
	public void playSound( string path, GameObject listener ) {
		play( path, false, 1f, listener );
	}

	private void play( string path, bool loop, float volume, GameObject listener ) {
		AudioClip clip = (AudioClip) Resources.Load( path, typeof( AudioClip ) );
		if ( clip == null ) {
			Debug.LogWarning( "sound not found: " + path );
			return;
		}
		AudioSource source;
		if ( !sources.TryGetValue( path, out source ) || !source ) {
			source = gameObject.AddComponent<AudioSource>();
			sources[path] = source;
		}
		source.clip = clip;
		source.loop = loop;
		source.volume = volume;
		source.mute = !GlobalVolume.tiene_sonido;
		source.Play();
		if ( listener != null ) {
			StartCoroutine( notify( clip.length, listener ) );
		}
	}

	private IEnumerator notify( float length, GameObject listener ) {
		// Sound plays in real time, whatever Time.timeScale is.
		yield return StartCoroutine( CLib.waitReal( length ) );
		if ( listener ) {
			listener.SendMessage( "audio_complete", SendMessageOptions.DontRequireReceiver );
		}
	}
}
