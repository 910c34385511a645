using UnityEngine;

/// <summary>
/// The game's state across scenes, and the cash and vehicle unlocks kept in PlayerPrefs.
/// </summary>
public static class GameManager
{
	public static int LevelScore;
	public static int currentLevel;
	public static int totalLevels = 15;
	public static string game_state;
	public static bool replay;
	public static bool multiplayer_static;

	public static int GetAvailableCash ( )
	{
		return PlayerPrefs.GetInt ( "UltraRampAvailCash" );
	}

	public static void AddCash ( int cash )
	{
		PlayerPrefs.SetInt ( "UltraRampAvailCash", GetAvailableCash ( ) + cash );
	}

	public static void DeductCash ( int cash )
	{
		AddCash ( -cash );
	}

	/// <summary>
	/// Set by the unlock-all purchases; every vehicle counts as unlocked then.
	/// </summary>
	public static bool IsAllCarsUnlocked
	{
		get { return PlayerPrefs.GetInt ( "AllCarsUnlocked" ) == 1; }
		set { PlayerPrefs.SetInt ( "AllCarsUnlocked", value ? 1 : 0 ); }
	}

	/// <summary>
	/// Vehicle Cn costs (n - 1) * 1000, before and after it is unlocked.
	/// </summary>
	public static int GetCost ( string vname )
	{
		return ( int.Parse ( vname.Substring ( 1 ) ) - 1 ) * 1000;
	}

	/// <summary>
	/// The rewarded videos still needed to unlock the vehicle.
	/// </summary>
	public static int GetVideoCount ( string vname )
	{
		return PlayerPrefs.GetInt ( vname + "Videos", 3 );
	}

	public static void VideoWatched ( string vname )
	{
		int count = GetVideoCount ( vname ) - 1;
		PlayerPrefs.SetInt ( vname + "Videos", count );
		if ( count <= 0 ) {
			UnLockVehicle ( vname );
		}
	}

	public static void UnLockVehicle ( string vname )
	{
		PlayerPrefs.SetInt ( vname + "Unlocked", 1 );
	}

	public static bool IsVUnLocked ( string vname )
	{
		return vname == "C1" || IsAllCarsUnlocked || PlayerPrefs.GetInt ( vname + "Unlocked" ) == 1;
	}
}
