using System;
using UnityEngine;

/// <summary>
/// Play Games sign-in, leaderboards and achievements. Kept across scenes.
/// </summary>
public class PlayGameServicesHandler : MonoBehaviour
{
	public static PlayGameServicesHandler Instance;
	/// <summary>
	/// Raised with the new state after each sign-in or sign-out.
	/// </summary>
	public static event Action<bool> PlayGamesSignInEvent;

	void Awake ( )
	{
		Instance = this;
		DontDestroyOnLoad ( gameObject );
	}

	public bool IsSignedIn ( )
	{
		return PlayGames.IsSignedIn;
	}

	public void PlayGamesButtonClick ( )
	{
		if ( PlayGames.IsSignedIn ) {
			PlayGames.SignOut ( );
		} else {
			PlayGames.SignIn ( );
		}
		PlayGamesSignInEvent?.Invoke ( PlayGames.IsSignedIn );
	}

	/// <summary>
	/// A null id shows every board.
	/// </summary>
	public void ShowLeaderBoard ( string id )
	{
		PlayGames.ShowLeaderboard ( id );
	}

	public void ShowAcheivements ( )
	{
		PlayGames.ShowAchievements ( );
	}
}
