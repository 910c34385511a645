// Does Unity's part for the game's scenes: no scene files here, so each scene is built in code.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using CoverShooter;

public static class Scenes
{
	/// <summary>0 the start scene, 1 Menu, 2 to 16 Level1 to Level15, 17 the two-player scene.</summary>
	public static readonly string[] BuildList = new[] { "Start", "Menu" }
		.Concat ( Enumerable.Range ( 1, 15 ).Select ( n => "Level" + n ) ).Append ( "TwoPlayer" ).ToArray ( );

	static readonly Type[] parts = { typeof ( GameObject ), typeof ( Text ), typeof ( Image ), typeof ( Button ), typeof ( Animator ), typeof ( Sprite ) };

	/// <summary>Loads the start scene, which loads Menu, and runs Menu's first frame.</summary>
	public static void Start ( )
	{
		// BuildList must be set before LoadScene(0), which looks the scene name up by index.
		// SceneBuilder must be set before the frame that switches scenes.
		Host.BuildList = BuildList;
		Host.SceneBuilder = Build;
		SceneManager.LoadScene ( 0 );
		// The first frame builds Start, whose LoadScene("Menu") only queues the switch. The second
		// frame builds Menu, and the Start scripts survive it because their Awake marks them with
		// DontDestroyOnLoad.
		Host.Frame ( );
		Host.Frame ( );
	}

	static void Build ( string scene )
	{
		if ( scene == "Start" ) {
			Show ( Script<AdsManager> ( ) );
			Show ( Script<Purchaser> ( ) );
			Show ( Script<FacebookHandler> ( ) );
			Show ( Script<PlayGameServicesHandler> ( ) );
			SceneManager.LoadScene ( "Menu" );
		} else if ( scene == "Menu" ) {
			// The popups start hidden, so DailyBonusManager's Awake, run by Show, decides whether
			// to open them.
			Show ( Script<DailyBonusManager> ( "dailyBonusPopup", "ThanksDownloadPopup" ) );
			Show ( Script<LoadingScript> ( ) );
			Menu menu = Script<Menu> ( "mpage", "helppage", "helpblackbg", "ThemeSelection", "Obj_modeSelection", "Obj_LevelSelection", "SearchingPanel_load", "storeblackbg", "DailyBonuspopup" );
			// This is set while the object is still inactive, so it is in place before Menu wakes.
			menu.dailyCoins = new[] { 100, 200, 300, 400, 500, 600, 700 };
			Show ( menu );
		} else {
			// The search covers indices 2 to 16. Level3 at index 4 gives level 3, while TwoPlayer
			// at 17 or an unknown name gives -1, then -2, then 0.
			Level ( Math.Max ( 0, Array.IndexOf ( BuildList, scene, 2, 15 ) - 1 ) );
		}
	}

	/// <summary>A level; level is 0 in a scene that is not Level1 to Level15.</summary>
	static void Level ( int level )
	{
		LevelComplete complete = Script<LevelComplete> ( "LCPage", "storepage", "shoppage", "pausePage", "pausePageClickImage", "VehicleUnlockopup", "levelFailPopup", "Revivepopup", "DiscountPopup", "sharepopup", "ratepopup", "AnimCamera", "AnimChar" );
		for ( int i = 0; i < 3; i++ ) {
			// Add has already made nxtbtns, so it can take three children, named nxtbtns0 to
			// nxtbtns2.
			new GameObject ( "nxtbtns" + i ).transform.parent = complete.nxtbtns.transform;
		}
		complete.decreaseHealthValue = 0.1f;
		Show ( complete );
		Show ( Script<RVehicleStarter> ( ) );
		// vname is a static, set before the object exists. Level 4 gives C4, and level 0 falls
		// back to C1.
		PurchaseChecr.vname = "C" + Math.Max ( level, 1 );
		Show ( Script<PurchaseChecr> ( ) );
		LvlStrarplayerPrfs prefs = Script<LvlStrarplayerPrfs> ( );
		prefs.presentLevel = level;
		Show ( prefs );
		Show ( Script<RCC_EnterExitCar> ( ) );
		Show ( Script<RCC_EnterExitPlayer> ( ) );
		Show ( Script<RCC_Camera> ( ) );
		Show ( Script<RCC_UIDashboardButton> ( ) );
		new GameObject ( "RCCCanvas" );
		new GameObject ( "BGMusic" );
		new GameObject ( "StartingSavePoint" ) { tag = "startingsavepoint" }.transform.position = new Vector3 ( 0, 1, 0 );

		// Track objects are active at once and carry a collider, so Program's touch command can
		// reach them.
		Track<Collider> ( "Obstacle", "Obstacles" );
		Track<MeshCollider> ( "Pin", "Pins" );
		Add<checkCollision> ( Track<Collider> ( "SlowMotion", "slowmotion" ) ).set_angle = checkCollision.Angle_v.Top;
		GameObject savePoint = Track<Collider> ( "SavePoint", "SavePoint" );
		// Respawn is created at the origin and keeps its world position when parented. Setting
		// local (0, 1, 5) afterwards puts it at world (0, 1, 105).
		savePoint.transform.position = new Vector3 ( 0, 0, 100 );
		new GameObject ( "Respawn" ).transform.parent = savePoint.transform;
		savePoint.transform.GetChild ( 0 ).localPosition = new Vector3 ( 0, 1, 5 );
		Track<Collider> ( "Helicopter", "Helicaptor" );
		// LevelFailCollider and EnterStartStunts react only to a collider whose object has
		// checkCollision, as Car does below. So touch FailZone Car sets
		// LevelFailCollider.showRevive.
		Add<LevelFailCollider> ( Track<Collider> ( "FailZone", "Untagged" ) );
		Add<EnterStartStunts> ( Track<Collider> ( "StuntStart", "Untagged" ) );
		Add<charFail> ( Track<Collider> ( "CharFail", "Untagged" ) );
		Track<Collider> ( "Character", "MyChar" );
		Add<RandomSelector> ( new GameObject ( "Pipes" ) );
		RPlayer music = Add<RPlayer> ( new GameObject ( "Music" ) );
		music.music = new AudioClip { name = "music" };
		music.ParallelClip1 = new AudioClip { name = "ParallelClip1" };
		music.ParallelClip2 = new AudioClip { name = "ParallelClip2" };
		Add<HitEffect> ( new GameObject ( "Wall" ) ).Effect.SetActive ( false );
		GameObject car = Track<Collider> ( "Car", "Untagged" );
		car.transform.position = new Vector3 ( 0, 1, 0 );
		Add<checkCollision> ( car );
	}

	static GameObject Track<T> ( string name, string tag ) where T : Collider, new()
	{
		GameObject piece = new GameObject ( name ) { tag = tag };
		piece.AddComponent<T> ( );
		return piece;
	}

	/// <summary>A script on an object of its own, named after its class, hidden until Show; the
	/// named GameObject fields start hidden.</summary>
	static T Script<T> ( params string[] hidden ) where T : MonoBehaviour, new()
	{
		// The object is named after the class, so Program's commands can address it, as in show
		// LevelComplete.
		GameObject go = new GameObject ( typeof ( T ).Name );
		// The object stays inactive while Add fills its parts and the caller sets fields. Awake
		// and OnEnable run only at Show.
		go.SetActive ( false );
		T script = Add<T> ( go );
		// Each name must be a public GameObject field that Add has filled; otherwise GetField's
		// null or the cast throws.
		foreach ( string field in hidden ) {
			( (GameObject)typeof ( T ).GetField ( field ).GetValue ( script ) ).SetActive ( false );
		}
		return script;
	}

	static void Show ( MonoBehaviour script )
	{
		script.gameObject.SetActive ( true );
	}

	/// <summary>Adds the script; each public GameObject, Text, Image, Button and Animator field gets
	/// a child of its own named after it, a Sprite field a blank Sprite, an array field three.</summary>
	static T Add<T> ( GameObject go ) where T : MonoBehaviour, new()
	{
		// On an object that is already active, such as a Track piece, Awake runs here, before the
		// fields below are filled.
		T script = go.AddComponent<T> ( );
		foreach ( FieldInfo field in typeof ( T ).GetFields ( BindingFlags.Public | BindingFlags.Instance ) ) {
			Type type = field.FieldType.IsArray ? field.FieldType.GetElementType ( ) : field.FieldType;
			if ( !parts.Contains ( type ) ) {
				continue;
			}
			if ( field.FieldType.IsArray ) {
				// The three elements are named after the field with an index, such as name0 to
				// name2.
				Array array = Array.CreateInstance ( type, 3 );
				for ( int i = 0; i < 3; i++ ) {
					array.SetValue ( Part ( go, field.Name + i, type ), i );
				}
				field.SetValue ( script, array );
			} else {
				field.SetValue ( script, Part ( go, field.Name, type ) );
			}
		}
		return script;
	}

	static object Part ( GameObject parent, string name, Type type )
	{
		if ( type == typeof ( Sprite ) ) {
			// A Sprite is not a component, so it gets no object of its own.
			return new Sprite { name = name };
		}
		GameObject go = new GameObject ( name );
		// Parts are children, so hiding the script's object hides them too, and their paths read
		// like LevelComplete/LCPage.
		go.transform.parent = parent.transform;
		// AddComponent is generic, so a type known only at run time goes through reflection.
		return type == typeof ( GameObject ) ? go : typeof ( GameObject ).GetMethod ( "AddComponent" ).MakeGenericMethod ( type ).Invoke ( go, null );
	}
}
