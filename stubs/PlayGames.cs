// Stand-in for Google Play Games services: signing in and out, and the leaderboards and
// achievements screens, printed.
using UnityEngine;

public static class PlayGames
{
	public static bool IsSignedIn { get; private set; }

	public static void SignIn ( ) { IsSignedIn = true; Debug.Log ( "Play Games: signed in" ); }
	public static void SignOut ( ) { IsSignedIn = false; Debug.Log ( "Play Games: signed out" ); }
	public static void ShowLeaderboard ( string id ) { Debug.Log ( "Play Games leaderboard: " + ( id ?? "all" ) ); }
	public static void ShowAchievements ( ) { Debug.Log ( "Play Games achievements" ); }
}
