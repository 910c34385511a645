/*
 * Resets shared static game state and captures console output before each test, then gives derived
 * tests helpers to run commands, find objects and read output. Parallel runs are disabled because
 * console redirection and this static state are shared by the whole process.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior ( DisableTestParallelization = true )]

/// <summary>
/// Each test starts clean and plays the game through the example's own scenes and commands.
/// </summary>
public abstract class Play : IDisposable
{
	/// <summary>
	/// Kept statically so that Dispose can restore the real writer after each test's redirection.
	/// </summary>
	static readonly TextWriter console = Console.Out;
	readonly StringWriter output = new StringWriter ( );

	/// <summary>
	/// Runs before every test and clears what earlier tests left in statics. Output is redirected
	/// last.
	/// </summary>
	protected Play ( )
	{
		Host.Reset ( );
		AppStore.paying = false;
		if ( PlayGames.IsSignedIn ) {
			PlayGames.SignOut ( );
		}
		GameManager.game_state = null;
		GameManager.LevelScore = 0;
		LevelFailCollider.showRevive = false;
		EnterStartStunts.startedstunts = false;
		Console.SetOut ( output );
	}

	public void Dispose ( )
	{
		Console.SetOut ( console );
	}

	/// <summary>Starts the game; unless on its first launch, today's bonus was offered already.</summary>
	protected static void Launch ( bool firstLaunch = false )
	{
		if ( !firstLaunch ) {
			// Writing today's date marks the daily bonus as already offered, so its popups do not
			// cover the menu.
			PlayerPrefs.SetString ( "DailyBonusDate", DateTime.Today.ToString ( "yyyy-MM-dd" ) );
		}
		Scenes.Start ( );
	}

	protected static void Run ( params string[] lines )
	{
		foreach ( string line in lines ) {
			Program.Run ( line );
		}
	}

	protected string Printed { get { return output.ToString ( ); } }

	protected int Count ( string line )
	{
		// Counts only whole lines equal to the text; a line that merely contains it is not
		// counted.
		return Printed.Split ( Environment.NewLine ).Count ( l => l == line );
	}

	protected static string Scene { get { return SceneManager.GetActiveScene ( ).name; } }

	protected static GameObject Obj ( string path ) { return Program.Find ( path ); }

	/// <summary>
	/// Uses activeInHierarchy, so an object under an inactive parent counts as not shown.
	/// </summary>
	protected static bool Shown ( string path ) { return Obj ( path ).activeInHierarchy; }

	protected static string Label ( string path ) { return Obj ( path ).GetComponent<Text> ( ).text; }
}
