// The start: runs the game on the stand-ins and hands it the commands read from standard input,
// one a line, with one frame after each (the README lists them).
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using CoverShooter;

public static class Program
{
	public static void Main ( )
	{
		Scenes.Start ( );
		string line;
		while ( ( line = Console.ReadLine ( ) ) != null ) {
			try {
				Run ( line );
			} catch ( Exception e ) {
				// A command that throws only prints its message and skips the frame at the end of
				// Run. Later lines still run.
				Console.WriteLine ( "error: " + e.Message );
			}
		}
	}

	public static void Run ( string line )
	{
		string[] w = line.Split ( ' ', StringSplitOptions.RemoveEmptyEntries );
		// How many words after the command are object names: touch FailZone Car gives 2; show,
		// click and hit give 1; any other command gives 0.
		int named = w.FirstOrDefault ( ) == "touch" ? 2 : new[] { "show", "click", "hit" }.Contains ( w.FirstOrDefault ( ) ) ? 1 : 0;
		// An unknown name becomes null here and is reported below. A bare show takes no name, so
		// objects stays empty.
		GameObject[] objects = w.Skip ( 1 ).Take ( named ).Select ( Find ).ToArray ( );
		if ( w.Length == 0 ) {
		} else if ( w[0] == "load" && w.Length == 2 ) {
			SceneManager.LoadScene ( w[1] );
		} else if ( w[0] == "key" && w.Length == 2 ) {
			if ( Enum.TryParse ( w[1], out KeyCode key ) ) {
				Host.Press ( key );
			} else {
				Console.WriteLine ( "unknown key: " + w[1] );
			}
		} else if ( w[0] == "wait" && w.Length == 2 ) {
			// Host.Run runs round(seconds / 0.02) frames, so wait 1 gives 50 frames, and Run then
			// adds one more.
			Host.Run ( float.Parse ( w[1], CultureInfo.InvariantCulture ) );
		} else if ( w[0] == "focus" ) {
			foreach ( GameObject go in Host.Objects.Where ( o => o.activeInHierarchy ) ) {
				go.SendMessage ( "OnApplicationFocus" );
			}
		} else if ( w[0] == "show" && w.Length == 1 ) {
			foreach ( GameObject go in Host.Objects.Where ( o => o.activeInHierarchy ) ) {
				Text text = go.GetComponent<Text> ( );
				Console.WriteLine ( Path ( go ) + ( text && text.enabled ? " \"" + text.text + "\"" : "" ) );
			}
			Console.WriteLine ( "timeScale " + Time.timeScale.ToString ( CultureInfo.InvariantCulture ) );
		} else if ( objects.Contains ( null ) ) {
			Console.WriteLine ( "unknown object: " + line );
		} else if ( w[0] == "show" ) {
			Transform t = objects[0].transform;
			Console.WriteLine ( Path ( objects[0] ) + " position " + t.position + " local " + t.localPosition + " scale " + t.localScale + " active " + objects[0].activeInHierarchy );
		} else if ( w[0] == "click" && w.Length >= 3 ) {
			// A fourth word is passed as an int when it parses and as a string otherwise. With
			// only three words, nothing is passed.
			objects[0].SendMessage ( w[2], w.Length < 4 ? null : int.TryParse ( w[3], out int n ) ? n : w[3] );
		} else if ( w[0] == "touch" && w.Length == 3 ) {
			Collider trigger = objects[0].GetComponent<Collider> ( ), other = objects[1].GetComponent<Collider> ( );
			// Both objects need enabled colliders and must be active in the hierarchy. The first
			// object gets OnTriggerEnter with the second's collider.
			if ( trigger && other && trigger.enabled && other.enabled && objects.All ( o => o.activeInHierarchy ) ) {
				objects[0].SendMessage ( "OnTriggerEnter", other );
			}
		} else if ( w[0] == "hit" && w.Length == 8 ) {
			// Numbers 1 to 3 after the name make the Hit's first vector, and 4 to 6 make its
			// second.
			float[] v = w.Skip ( 2 ).Select ( s => float.Parse ( s, CultureInfo.InvariantCulture ) ).ToArray ( );
			objects[0].SendMessage ( "OnHit", new Hit ( new Vector3 ( v[0], v[1], v[2] ), new Vector3 ( v[3], v[4], v[5] ), 0, null ) );
		} else {
			Console.WriteLine ( "unknown command: " + line );
		}
		// Every line, even an empty or unknown one, ends with one frame. A key pressed above is
		// seen by that frame's Update and then cleared.
		Host.Frame ( );
	}

	/// <summary>An object by name, or by a path such as PurchaseChecr/totalcash.</summary>
	public static GameObject Find ( string path )
	{
		// Exact names are tried first, among active objects only. Then any object, inactive ones
		// too, matches when its path ends in the given one at a slash, so totalcash never matches
		// mytotalcash.
		return GameObject.Find ( path ) ?? Host.Objects.FirstOrDefault ( o => ( "/" + Path ( o ) ).EndsWith ( "/" + path ) );
	}

	static string Path ( GameObject go )
	{
		// The path is built from the root down, such as LevelComplete/LCPage.
		return go.transform.parent == null ? go.name : Path ( go.transform.parent.gameObject ) + "/" + go.name;
	}
}
