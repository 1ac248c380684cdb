using UnityEngine;

public static class DebugUtils {

	/// <summary>
	/// Logs an error with the caller's stack when the condition is false; the caller goes on.
	/// </summary>
	public static void Assert( bool condition ) {
		if ( !condition ) {
			Debug.LogError( "assertion failed\n" + new System.Diagnostics.StackTrace( 1, true ) );
		}
	}
}
