using UnityEngine;

/// <summary>
/// The game's calls to the platform's sign-in, achievements and leaderboards, handed on to
/// Social. Results are only logged; the game does not act on them.
/// </summary>
public static class SocialLib {

	public static void Authenticate() {
		Social.localUser.Authenticate( ( bool success ) => {
			Debug.Log( "social authenticated: " + success );
		} );
	}

	/// <summary>
	/// Reports the achievement as fully done (100%).
	/// </summary>
	public static void achievementUnlock( string id ) {
		Debug.Log( "social achievement: " + id );
		Social.ReportProgress( id, 100.0, ( bool success ) => {
			if ( !success ) Debug.Log( "social achievement not reported: " + id );
		} );
	}

	/// <summary>
	/// Social has no reset, so this only logs; the local flags are cleared with the profile.
	/// </summary>
	public static void resetAchievements() {
		Debug.Log( "social reset achievements: not supported" );
	}

	public static void submitHighscore( string leaderboard, int score ) {
		Debug.Log( "social score: " + leaderboard + " " + score );
		Social.ReportScore( score, leaderboard, ( bool success ) => {
			if ( !success ) Debug.Log( "social score not reported: " + leaderboard );
		} );
	}

	/// <summary>
	/// Social opens the leaderboards view without a choice of board; the id is only logged.
	/// </summary>
	public static void showLeaderboard( string id ) {
		Debug.Log( "social leaderboard: " + id );
		Social.ShowLeaderboardUI();
	}

	public static void showAchievements() {
		Social.ShowAchievementsUI();
	}

	/// <summary>
	/// The dashboard is the leaderboards view, the platform's general page.
	/// </summary>
	public static void showDashboard() {
		Social.ShowLeaderboardUI();
	}
}
