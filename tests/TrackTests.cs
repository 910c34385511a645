/*
 * Drives Level3's gameplay scripts through text commands (touches, key presses, clicks, focus,
 * waits and hits) and then checks health, score, camera mode, time scale, shown objects, labels
 * and printed sound and scene messages. Each test starts from a freshly loaded Level3, so no test
 * depends on another's leftovers.
 */
using System.Linq;
using CoverShooter;
using UnityEngine;
using Xunit;

/// <summary>
/// The level's own scripts: the car's triggers and keys, the track pieces, music, hit effects.
/// </summary>
public class TrackTests : Play
{
	/// <summary>
	/// xUnit builds a new instance for every test, so launching and loading here gives each test
	/// its own fresh Level3.
	/// </summary>
	public TrackTests ( )
	{
		Launch ( );
		Run ( "load Level3" );
	}

	[Fact]
	public void AnObstacleCostsHealth ( )
	{
		Run ( "touch Car Obstacle" );
		// Health after one obstacle must equal 0.93, compared to three decimal places.
		Assert.Equal ( 0.93, LevelComplete.obj.currentHealth, 3 );
	}

	[Fact]
	public void APinScoresOnce ( )
	{
		// The second touch of the same pin must add nothing: the score stays at 100 and the pin's
		// mesh collider ends up disabled.
		Run ( "touch Car Pin", "touch Car Pin" );
		Assert.Equal ( 100, GameManager.LevelScore );
		Assert.False ( Obj ( "Pin" ).GetComponent<MeshCollider> ( ).enabled );
	}

	[Theory]
	[InlineData ( checkCollision.Angle_v.Top, RCC_Camera.CameraMode.TOP )]
	[InlineData ( checkCollision.Angle_v.Left, RCC_Camera.CameraMode.ORBIT )]
	[InlineData ( checkCollision.Angle_v.Back, RCC_Camera.CameraMode.FPS )]
	public void ASlowMotionZoneTurnsTheCameraForOneSecond ( checkCollision.Angle_v angle, RCC_Camera.CameraMode mode )
	{
		Obj ( "SlowMotion" ).GetComponent<checkCollision> ( ).set_angle = angle;
		Run ( "touch Car SlowMotion" );
		Assert.Equal ( 0.5f, Time.timeScale );
		Assert.Equal ( mode, RCC_Camera.obj.cameraMode );
		// Waits add up: after 1.5 the zone's mode still holds, and after 2.0 in all the time scale
		// is back to 1 and the camera to TPS.
		Run ( "wait 1.5" );
		Assert.Equal ( mode, RCC_Camera.obj.cameraMode );
		Run ( "wait 0.5" );
		Assert.Equal ( 1, Time.timeScale );
		Assert.Equal ( RCC_Camera.CameraMode.TPS, RCC_Camera.obj.cameraMode );
	}

	[Fact]
	public void ASavePointMovesTheRespawnToItsFirstChild ( )
	{
		// The respawn point starts at (0, 1, 0) and moves to (0, 1, 105) after the save point.
		Assert.Equal ( "(0, 1, 0)", checkCollision.Instance.currentCarPosition.ToString ( ) );
		Run ( "touch Car SavePoint" );
		Assert.Equal ( "(0, 1, 105)", checkCollision.Instance.currentCarPosition.ToString ( ) );
	}

	[Fact]
	public void AHelicopterIsHidden ( )
	{
		Run ( "touch Car Helicopter" );
		Assert.False ( Shown ( "Helicopter" ) );
	}

	[Theory]
	[InlineData ( "H", RCC_Camera.CameraMode.FPS )]
	[InlineData ( "C", RCC_Camera.CameraMode.CINEMATIC )]
	[InlineData ( "O", RCC_Camera.CameraMode.ORBIT )]
	[InlineData ( "U", RCC_Camera.CameraMode.WHEEL )]
	[InlineData ( "T", RCC_Camera.CameraMode.TOP )]
	public void KeysChangeTheCamera ( string key, RCC_Camera.CameraMode mode )
	{
		Run ( "key " + key );
		Assert.Equal ( mode, RCC_Camera.obj.cameraMode );
	}

	[Fact]
	public void TheCharacterFallingReloadsTheLevel ( )
	{
		Run ( "touch CharFail Car" );
		// Count tallies printed lines, so reaching 1 and then 2 shows that touching either the car
		// or the character reloads the level.
		Assert.Equal ( 1, Count ( "scene loaded: Level3" ) );
		Run ( "touch CharFail Character" );
		Assert.Equal ( 2, Count ( "scene loaded: Level3" ) );
	}

	[Fact]
	public void ExactlyOnePipeIsShown ( )
	{
		// Assert.Single passes only when exactly one of the three pipe objects is shown.
		Assert.Single ( new[] { "pipes0", "pipes1", "pipes2" }, p => Shown ( "Pipes/" + p ) );
	}

	[Fact]
	public void TheMusicPlaysAndTheFirstClipStartsAndStops ( )
	{
		Assert.Equal ( 1, Count ( "sound started: music" ) );
		Run ( "click Music PlayClip1", "click Music StopClip1" );
		Assert.Contains ( "sound started: ParallelClip1\nsound stopped: ParallelClip1", Printed.Replace ( "\r", "" ) );
	}

	[Fact]
	public void TheCharacterIsShownAtStart ( )
	{
		RVehicleStarter.obj.character.SetActive ( false );
		// Start is sent by hand after hiding the character, to check that Start shows it again.
		RVehicleStarter.obj.gameObject.SendMessage ( "Start" );
		Assert.True ( Shown ( "RVehicleStarter/character" ) );
	}

	[Fact]
	public void SelectCarShowsOnlyThatCar ( )
	{
		Run ( "click LevelComplete SelectCar 1" );
		Assert.Equal ( new[] { false, true, false }, LevelComplete.obj.allcars.Select ( c => c.activeInHierarchy ) );
	}

	[Fact]
	public void CashAndTheLockPanelRefreshHalfASecondAfterFocus ( )
	{
		RCC_EnterExitCar.obj.isPlayerIn = true;
		GameManager.AddCash ( 5000 );
		GameManager.UnLockVehicle ( "C3" );
		Run ( "focus" );
		// Right after focus the upgrade label still reads 0, and both cash labels read 5000 only
		// after the half-second wait.
		Assert.Equal ( "0", Label ( "LevelComplete/upgradePageTotalCash" ) );
		Run ( "wait 0.5" );
		Assert.Equal ( "5000", Label ( "LevelComplete/totalcash" ) );
		Assert.Equal ( "5000", Label ( "LevelComplete/upgradePageTotalCash" ) );
		Assert.True ( Shown ( "PurchaseChecr/drivebutton" ) );
	}

	[Fact]
	public void AHitShowsTheEffectOffTheWallUntilDestroyAfter ( )
	{
		Run ( "hit Wall 1 2 3 0 0 -1" );
		// A hit at (1, 2, 3) with normal (0, 0, -1) must place the effect at (1, 2, 2.9), which is
		// 0.1 along the normal.
		Assert.Equal ( "(1, 2, 2.9)", Obj ( "Effect(Clone)" ).transform.position.ToString ( ) );
		Run ( "wait 5" );
		Assert.Null ( Obj ( "Effect(Clone)" ) );
		// With no effect set, a hit must spawn nothing.
		Obj ( "Wall" ).GetComponent<HitEffect> ( ).Effect = null;
		Run ( "hit Wall 1 2 3 0 0 -1" );
		Assert.Null ( Obj ( "Effect(Clone)" ) );
	}

	[Fact]
	public void AWeaponsGunIsTheGunOnItsItem ( )
	{
		GameObject item = new GameObject ( "Item" );
		// Gun is null with no item or with an item that has no Gun, and otherwise it is the exact
		// Gun component on the item.
		Assert.Null ( new WeaponDescription ( ).Gun );
		Assert.Null ( new WeaponDescription { Item = item }.Gun );
		Gun gun = item.AddComponent<Gun> ( );
		Assert.Same ( gun, new WeaponDescription { Item = item }.Gun );
	}
}
