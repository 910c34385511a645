// Stand-in for the Unity engine (UnityEngine): only the members that the game's scripts call,
// running them as Unity does: the lifecycle, game time, SendMessage and what a player would see or
// hear printed as one line. Host (Host.cs) is the part that Unity's player does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static implicit operator bool ( Object o ) { return !ReferenceEquals ( o, null ) && !o.destroyed; }
		public static bool operator == ( Object a, Object b ) { return a ? ReferenceEquals ( a, b ) : !b; }
		public static bool operator != ( Object a, Object b ) { return !( a == b ); }
		public override bool Equals ( object o ) { return o is Object other && this == other; }
		public override int GetHashCode ( ) { return base.GetHashCode ( ); }

		public static GameObject Instantiate ( GameObject original )
		{
			// Only the object and its components are copied here, each component shallowly, and
			// children are not, unlike Unity, whose Instantiate copies the whole hierarchy.
			GameObject copy = new GameObject ( original.name + "(Clone)" ) { tag = original.tag, activeSelf = false };
			copy.transform.position = original.transform.position;
			copy.transform.localScale = original.transform.localScale;
			foreach ( Component c in original.components.Skip ( 1 ) ) {
				Component clone = (Component)c.MemberwiseClone ( );
				clone.gameObject = copy;
				if ( clone is MonoBehaviour m ) {
					m.awoken = m.started = false;
				}
				copy.components.Add ( clone );
			}
			copy.SetActive ( original.activeSelf );
			return copy;
		}

		public static void Destroy ( Object obj, float t = 0 )
		{
			// Only a GameObject can be destroyed here; a component fails at the cast when the
			// timer fires, while Unity removes just that component.
			Host.Later ( t, null, ( ) => Host.DestroyNow ( (GameObject)obj ) );
		}

		public static void DontDestroyOnLoad ( Object obj )
		{
			( (GameObject)obj ).kept = true;
		}
	}

	public class GameObject : Object
	{
		internal static List<GameObject> all = new List<GameObject> ( );
		internal List<Component> components = new List<Component> ( );
		internal bool activeSelf = true, kept;
		public string tag = "Untagged";
		public Transform transform;

		public GameObject ( string name )
		{
			this.name = name;
			all.Add ( this );
			transform = new Transform { gameObject = this };
			components.Add ( transform );
		}

		public bool activeInHierarchy {
			get { return activeSelf && !destroyed && ( transform.parent == null || transform.parent.gameObject.activeInHierarchy ); }
		}

		public void SetActive ( bool value )
		{
			bool was = activeInHierarchy;
			activeSelf = value;
			if ( was != activeInHierarchy ) {
				Host.Activated ( this, !was );
			}
		}

		public T AddComponent<T> ( ) where T : Component, new()
		{
			T c = new T { gameObject = this };
			components.Add ( c );
			if ( activeInHierarchy && c is MonoBehaviour m ) {
				m.Wake ( );
			}
			return c;
		}

		public T GetComponent<T> ( )
		{
			return components.OfType<T> ( ).FirstOrDefault ( );
		}

		public static GameObject Find ( string name )
		{
			// This matches the name only, while Unity's Find also takes a path with slashes.
			return all.FirstOrDefault ( g => g.name == name && g.activeInHierarchy );
		}

		public static GameObject FindWithTag ( string tag )
		{
			return all.FirstOrDefault ( g => g.tag == tag && g.activeInHierarchy );
		}

		/// <summary>Calls the method, private ones too, on each component that has it.</summary>
		public void SendMessage ( string methodName, object value = null )
		{
			// A message that no component handles is dropped silently here, while Unity's default
			// RequireReceiver logs an error.
			foreach ( Component c in components.ToArray ( ) ) {
				MethodInfo m = c.GetType ( ).GetMethod ( methodName, Host.Methods );
				if ( m != null ) {
					m.Invoke ( c, Host.Methods, null, m.GetParameters ( ).Length == 0 ? null : new[] { value }, null );
				}
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
	}

	public class Transform : Component
	{
		internal List<Transform> children = new List<Transform> ( );
		Transform _parent;
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3 ( 1, 1, 1 );

		public Vector3 position {
			// Only parent offsets are added here, ignoring the parents' rotation and scale, which
			// Unity applies.
			get { return _parent == null ? localPosition : _parent.position + localPosition; }
			set { localPosition = _parent == null ? value : value - _parent.position; }
		}

		public Transform parent {
			get { return _parent; }
			set {
				Vector3 p = position;
				_parent?.children.Remove ( this );
				_parent = value;
				value?.children.Add ( this );
				position = p;
			}
		}

		public Transform GetChild ( int index ) { return children[index]; }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		internal void Call ( string method )
		{
			MethodInfo m = GetType ( ).GetMethod ( method, Host.Methods, Type.EmptyTypes );
			m?.Invoke ( this, Host.Methods, null, null, null );
		}

		internal void Wake ( )
		{
			if ( !awoken ) {
				awoken = true;
				Call ( "Awake" );
			}
			if ( enabled ) {
				Call ( "OnEnable" );
			}
		}

		public void Invoke ( string methodName, float time )
		{
			Host.Later ( time, this, ( ) => Call ( methodName ) );
		}

		public void InvokeRepeating ( string methodName, float time, float repeatRate )
		{
			Host.Later ( time, this, ( ) => {
				Call ( methodName );
				InvokeRepeating ( methodName, repeatRate, repeatRate );
			} );
		}

		/// <summary>Runs to the first yield now, then goes on each frame or after a WaitForSeconds.</summary>
		public void StartCoroutine ( IEnumerator routine )
		{
			if ( routine.MoveNext ( ) ) {
				Host.Later ( ( routine.Current as WaitForSeconds )?.seconds ?? 0, this, ( ) => StartCoroutine ( routine ) );
			}
		}

		public static void print ( object message ) { Debug.Log ( message ); }
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds ( float seconds ) { this.seconds = seconds; }
	}

	public class AsyncOperation
	{
		public float progress;
		public bool isDone;
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class MeshCollider : Collider { }

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public float volume = 1;
		public AudioClip clip;
		public bool loop;
		public void Play ( ) { Debug.Log ( "sound started: " + clip?.name ); }
		public void Stop ( ) { Debug.Log ( "sound stopped: " + clip?.name ); }
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class Animator : Behaviour
	{
		public void SetTrigger ( string name ) { Debug.Log ( "animator " + gameObject.name + " trigger: " + name ); }
	}

	public class Sprite : Object { }

	public struct Vector3
	{
		public float x, y, z;
		public Vector3 ( float x, float y, float z ) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator + ( Vector3 a, Vector3 b ) { return new Vector3 ( a.x + b.x, a.y + b.y, a.z + b.z ); }
		public static Vector3 operator - ( Vector3 a, Vector3 b ) { return new Vector3 ( a.x - b.x, a.y - b.y, a.z - b.z ); }
		public static Vector3 operator * ( Vector3 a, float d ) { return new Vector3 ( a.x * d, a.y * d, a.z * d ); }
		public override string ToString ( ) { return string.Format ( System.Globalization.CultureInfo.InvariantCulture, "({0}, {1}, {2})", x, y, z ); }
	}

	public struct Quaternion { }

	public struct Color
	{
		public float a;
	}

	public static class Mathf
	{
		public static float Max ( float a, float b ) { return Math.Max ( a, b ); }
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random ( );
		public static int Range ( int min, int max ) { return random.Next ( min, max ); }
	}

	public enum KeyCode { None, C, H, O, S, T, U }

	public static class Input
	{
		public static bool GetKeyDown ( KeyCode key ) { return Host.key == key; }
	}

	public static class Time
	{
		public static float timeScale = 1;
	}

	public static class Debug
	{
		public static void Log ( object message ) { Console.WriteLine ( message ); }
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> prefs = new Dictionary<string, object> ( );
		/// <summary>
		/// Prefs are kept in memory only here, while Unity saves PlayerPrefs to disk across runs.
		/// </summary>
		public static int GetInt ( string key, int defaultValue = 0 ) { return prefs.TryGetValue ( key, out object v ) && v is int i ? i : defaultValue; }
		public static void SetInt ( string key, int value ) { prefs[key] = value; }
		public static string GetString ( string key, string defaultValue = "" ) { return prefs.TryGetValue ( key, out object v ) && v is string s ? s : defaultValue; }
		public static void SetString ( string key, string value ) { prefs[key] = value; }
		public static bool HasKey ( string key ) { return prefs.ContainsKey ( key ); }
		public static void DeleteAll ( ) { prefs.Clear ( ); }
	}

	public static class Application
	{
		public static string loadedLevelName { get { return SceneManagement.SceneManager.GetActiveScene ( ).name; } }
		public static void OpenURL ( string url ) { Debug.Log ( "open URL: " + url ); }
	}

	public class TooltipAttribute : Attribute { public TooltipAttribute ( string tooltip ) { } }
	public class HeaderAttribute : Attribute { public HeaderAttribute ( string header ) { } }
	public class RangeAttribute : Attribute { public RangeAttribute ( float min, float max ) { } }
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
	}

	public class Image : Behaviour
	{
		public Sprite sprite;
		public Color color;
	}

	public class Button : Behaviour { }
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name;
	}

	public static class SceneManager
	{
		public static void LoadScene ( string sceneName ) { LoadSceneAsync ( sceneName ); }
		public static void LoadScene ( int sceneBuildIndex ) { LoadSceneAsync ( Host.BuildList[sceneBuildIndex] ); }
		public static AsyncOperation LoadSceneAsync ( int sceneBuildIndex ) { return LoadSceneAsync ( Host.BuildList[sceneBuildIndex] ); }
		public static Scene GetActiveScene ( ) { return new Scene { name = Host.scene }; }

		static AsyncOperation LoadSceneAsync ( string sceneName )
		{
			Host.loading = new AsyncOperation ( );
			Host.next = sceneName;
			return Host.loading;
		}
	}
}
