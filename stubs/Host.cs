// Stand-in for the part of the Unity player that is not Unity's API: the host runs frames for a
// stretch of time, presses a key for the next frame, and builds a scene through its scene builder
// when SceneManager switches to it (names by build index through its build list).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		public static string[] BuildList;
		public static Action<string> SceneBuilder;

		internal const BindingFlags Methods = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DoNotWrapExceptions;
		internal static string scene, next;
		internal static AsyncOperation loading;
		internal static KeyCode key;
		const float deltaTime = 0.02f;
		static double time;
		static readonly List<(double due, MonoBehaviour owner, Action action)> timers = new List<(double, MonoBehaviour, Action)> ( );

		public static GameObject[] Objects { get { return GameObject.all.ToArray ( ); } }

		public static void Press ( KeyCode key ) { Host.key = key; }

		public static void Run ( float seconds )
		{
			for ( int i = 0; i < Math.Round ( seconds / deltaTime ); i++ ) {
				Frame ( );
			}
		}

		/// <summary>A pending scene switch, then Start where due and Update on enabled scripts of
		/// active objects, then game time moves on by Time.timeScale and what waits on it runs.</summary>
		public static void Frame ( )
		{
			if ( next != null ) {
				Switch ( );
			}
			MonoBehaviour[] scripts = GameObject.all.ToArray ( ).SelectMany ( g => g.components.OfType<MonoBehaviour> ( ) ).ToArray ( );
			foreach ( MonoBehaviour m in scripts.Where ( m => !m.started ) ) {
				if ( m.enabled && m.gameObject.activeInHierarchy ) {
					m.started = true;
					m.Call ( "Start" );
				}
			}
			foreach ( MonoBehaviour m in scripts.Where ( m => m.started ) ) {
				if ( m.enabled && m.gameObject.activeInHierarchy ) {
					m.Call ( "Update" );
				}
			}
			key = KeyCode.None;
			time += deltaTime * Time.timeScale;
			foreach ( var t in timers.Where ( t => t.due <= time + 1e-6 ).OrderBy ( t => t.due ).ToArray ( ) ) {
				timers.Remove ( t );
				if ( ReferenceEquals ( t.owner, null ) || t.owner.gameObject ) {
					t.action ( );
				}
			}
		}

		/// <summary>Destroys every object, kept ones too, and clears game time and PlayerPrefs.</summary>
		public static void Reset ( )
		{
			foreach ( GameObject g in GameObject.all.Where ( g => g.transform.parent == null ).ToArray ( ) ) {
				DestroyNow ( g );
			}
			timers.Clear ( );
			next = null;
			key = KeyCode.None;
			time = 0;
			Time.timeScale = 1;
			PlayerPrefs.DeleteAll ( );
		}

		internal static void Later ( float delay, MonoBehaviour owner, Action action )
		{
			timers.Add ( ( time + delay, owner, action ) );
		}

		static void Switch ( )
		{
			foreach ( GameObject g in GameObject.all.Where ( g => g.transform.parent == null && !g.kept ).ToArray ( ) ) {
				DestroyNow ( g );
			}
			scene = next;
			next = null;
			loading.progress = 1;
			loading.isDone = true;
			Debug.Log ( "scene loaded: " + scene );
			SceneBuilder ( scene );
		}

		internal static void Activated ( GameObject g, bool on )
		{
			foreach ( MonoBehaviour m in g.components.OfType<MonoBehaviour> ( ).ToArray ( ) ) {
				if ( on ) {
					m.Wake ( );
				} else if ( m.enabled && m.awoken ) {
					m.Call ( "OnDisable" );
				}
			}
			foreach ( Transform child in g.transform.children.ToArray ( ) ) {
				if ( child.gameObject.activeSelf ) {
					Activated ( child.gameObject, on );
				}
			}
		}

		internal static void DestroyNow ( GameObject g )
		{
			if ( !g ) {
				return;
			}
			if ( g.activeInHierarchy ) {
				Activated ( g, false );
			}
			g.transform.parent?.children.Remove ( g.transform );
			Mark ( g );
		}

		static void Mark ( GameObject g )
		{
			g.destroyed = true;
			GameObject.all.Remove ( g );
			foreach ( Component c in g.components ) {
				c.destroyed = true;
			}
			foreach ( Transform child in g.transform.children ) {
				Mark ( child.gameObject );
			}
		}
	}
}
