/*
 * Plays levels through the shared Play helpers. Enter starts the game and loads a named level, and
 * Hits replays car-obstacle contacts. Each test then reads static game state, which objects are
 * active, label text and printed lines. Several tests pin a behaviour between two waits, for
 * example a popup that is absent after 1.4 seconds and present after 1.5. Store buttons here end
 * in failure lines because Play's constructor turns off AppStore.paying before each test.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The level's controller: health, failing and reviving, finishing, pausing, the lock panel, the
/// car, the discount and the level shop.
/// </summary>
public class LevelTests : Play
{
	/// <summary>
	/// Launch comes first, so the level opens with today's daily bonus already marked as offered
	/// and no bonus popup covers the level.
	/// </summary>
	static void Enter ( string level )
	{
		Launch ( );
		Run ( "load " + level );
	}

	/// <summary>
	/// Each contact is its own command line, so the controller sees count separate contacts rather
	/// than one combined step.
	/// </summary>
	static void Hits ( int count )
	{
		Run ( Enumerable.Repeat ( "touch Car Obstacle", count ).ToArray ( ) );
	}

	/// <summary>
	/// Each level sets its own damage per hit. The value is compared to three decimals so that
	/// float rounding cannot fail the check.
	/// </summary>
	[Theory]
	[InlineData ( "Level1", 0.05 )]
	[InlineData ( "Level7", 0.12 )]
	[InlineData ( "Level9", 0.1 )]
	public void ALevelStartsAtFullHealthWithItsDamage ( string level, double damage )
	{
		Enter ( level );
		Assert.Equal ( 1, LevelComplete.obj.currentHealth );
		Assert.Equal ( damage, LevelComplete.obj.decreaseHealthValue, 3 );
		Assert.True ( Shown ( "LevelComplete/loading" ) );
		// The loading panel is active on entry and inactive after one second of waiting, and the
		// upgrade page starts closed at local x 10.
		Run ( "wait 1" );
		Assert.False ( Shown ( "LevelComplete/loading" ) );
		Assert.Equal ( 10, Obj ( "LevelComplete/upgradepage" ).transform.localPosition.x );
	}

	/// <summary>
	/// Level3 costs 0.07 health a hit. Four hits leave the bar at 1 - 4 × 0.07 = 0.72 with three
	/// stars, six hits leave 0.58 with two stars, and eight hits leave 0.44 with one star.
	/// </summary>
	[Fact]
	public void HitsCostStarsAndAtZeroOpenTheRevivePopup ( )
	{
		Enter ( "Level3" );
		Hits ( 4 );
		Assert.Equal ( 3, LevelComplete.StarsValue );
		Assert.Equal ( 0.72, Obj ( "LevelComplete/HealthBar" ).transform.localScale.x, 3 );
		Hits ( 2 );
		Assert.Equal ( 2, LevelComplete.StarsValue );
		Hits ( 2 );
		Assert.Equal ( 1, LevelComplete.StarsValue );
		// After fourteen hits health is 0.02, still above zero, so the popup stays hidden. The
		// fifteenth hit takes it to -0.05, which opens the revive popup, sets timeScale to 0 and
		// hides the music object.
		Hits ( 6 );
		Assert.False ( Shown ( "LevelComplete/Revivepopup" ) );
		Hits ( 1 );
		Assert.True ( Shown ( "LevelComplete/Revivepopup" ) );
		Assert.Equal ( 0, Time.timeScale );
		Assert.False ( Shown ( "BGMusic" ) );
	}

	/// <summary>
	/// Touching the fail zone opens the revive popup at once. Closing it shows the fail popup and
	/// restores time, and the interstitial appears only after a further second.
	/// </summary>
	[Fact]
	public void FallingOffersReviveThenFailsAndRetries ( )
	{
		Enter ( "Level1" );
		Run ( "touch FailZone Car" );
		Assert.True ( Shown ( "LevelComplete/Revivepopup" ) );
		Assert.Equal ( 0, Time.timeScale );
		Run ( "click LevelComplete Reviveclose" );
		Assert.True ( Shown ( "LevelComplete/levelFailPopup" ) );
		Assert.False ( Shown ( "LevelComplete/Revivepopup" ) );
		Assert.Equal ( 1, Time.timeScale );
		Assert.DoesNotContain ( "interstitial", Printed );
		Run ( "wait 1" );
		Assert.Equal ( 1, Count ( "interstitial shown: LevelFail" ) );
		Run ( "click LevelComplete LevelFailRetryBtn" );
		// The count is 2 because Enter already loaded Level1 once and the retry reload adds the
		// second line.
		Assert.Equal ( 2, Count ( "scene loaded: Level1" ) );
	}

	/// <summary>
	/// Fifteen hits at 0.07 take Level3's health past zero and open the revive popup. Watching the
	/// video clears showRevive, refills health and the bar to 1 and turns the music back on.
	/// </summary>
	[Fact]
	public void WatchingAVideoRevivesAtTheLastSavePoint ( )
	{
		Enter ( "Level3" );
		Run ( "touch Car SavePoint" );
		// The car is moved after it reaches the save point. The expected position differs from
		// this one, so the final check shows that reviving moved the car rather than leaving it
		// where it was.
		Obj ( "Car" ).transform.position = new Vector3 ( 0, 5, 300 );
		Hits ( 15 );
		Run ( "click LevelComplete ReviveWatch" );
		Assert.False ( Shown ( "LevelComplete/Revivepopup" ) );
		Assert.Equal ( 1, Time.timeScale );
		Assert.False ( LevelFailCollider.showRevive );
		Assert.Equal ( 1, LevelComplete.obj.currentHealth );
		Assert.Equal ( 1, Obj ( "LevelComplete/HealthBar" ).transform.localScale.x );
		Assert.True ( Shown ( "BGMusic" ) );
		Assert.Equal ( "(0, 1, 105)", Obj ( "Car" ).transform.position.ToString ( ) );
	}

	[Fact]
	public void FinishingPaysTheScoreAndGoesBackToLevelSelection ( )
	{
		Enter ( "Level1" );
		// Cash added before finishing makes the totals traceable: a bonus of 100 on top of 100
		// gives 200, and Reward2X adds the bonus again for 300.
		GameManager.AddCash ( 100 );
		Run ( "touch Car Pin", "click LevelComplete ShowLCPage" );
		Assert.True ( Shown ( "LevelComplete/LCPage" ) );
		Assert.Equal ( "100", Label ( "LevelComplete/bonuscash" ) );
		Assert.Equal ( "200", Label ( "LevelComplete/totalcash" ) );
		Assert.Equal ( 1, PlayerPrefs.GetInt ( "StuntUltraCOunt" ) );
		// Finishing Level1 raises HighestLevel to 2 and records one finish under StuntUltraCOunt.
		Assert.Equal ( 2, PlayerPrefs.GetInt ( "HighestLevel" ) );
		Run ( "wait 1" );
		Assert.Equal ( 1, Count ( "interstitial shown: LevelComplete" ) );
		Run ( "click LevelComplete Reward2X" );
		Assert.Equal ( "300", Label ( "LevelComplete/totalcash" ) );
		Assert.False ( Shown ( "LevelComplete/doubleRewardbtn" ) );
		Run ( "click LevelComplete OnNextClick" );
		Assert.Equal ( "LevelSelection", GameManager.game_state );
		Assert.True ( Shown ( "Menu/Obj_LevelSelection" ) );
	}

	[Fact]
	public void TheVehicleUnlockPopupComesBeforeLevelSelection ( )
	{
		Enter ( "Level1" );
		// Setting the flag directly shows that OnNextClick checks it and opens the unlock popup
		// before level selection is reached.
		LevelComplete.obj.showVehicleUnlockPopup = true;
		Run ( "click LevelComplete OnNextClick" );
		Assert.True ( Shown ( "LevelComplete/VehicleUnlockopup" ) );
		Run ( "click LevelComplete vehicleUnlockGOBtn" );
		Assert.Equal ( "Menu", Scene );
	}

	[Theory]
	[InlineData ( "Level2", "OnNextClick", 3, "sharepopup", "OnShareClickOnPopup", "shared on Facebook" )]
	[InlineData ( "Level3", "OnNextClick", 3, "ratepopup", "OnRateClickOnPopup", "open URL: market://details?id=com.company.stunts" )]
	[InlineData ( "Level1", "OnRetryClick", 0.5, "sharepopup", "OnShareClickOnPopup", "shared on Facebook" )]
	public void ShareAndRateLevelsAskFirst ( string level, string button, float delay, string popup, string answer, string done )
	{
		// For the retry case StuntUltraCOunt is stored as 2 before entering, and the case relies
		// on that count to reach the share popup.
		if ( button == "OnRetryClick" ) {
			PlayerPrefs.SetInt ( "StuntUltraCOunt", 2 );
		}
		Enter ( level );
		// Waiting delay minus 0.1 and then another 0.1 pins each popup to its exact delay: 3
		// seconds after OnNextClick and 0.5 after OnRetryClick.
		Run ( "click LevelComplete " + button, "wait " + ( delay - 0.1f ) );
		Assert.False ( Shown ( "LevelComplete/" + popup ) );
		Run ( "wait 0.1" );
		Assert.True ( Shown ( "LevelComplete/" + popup ) );
		Run ( "click LevelComplete " + answer );
		Assert.Contains ( done, Printed );
		Assert.Equal ( "Menu", Scene );
	}

	[Fact]
	public void ARatedGameAsksNoMore ( )
	{
		// With RatedAlready stored as Done, Level3's next button goes straight to the menu with no
		// rate popup and no wait.
		PlayerPrefs.SetString ( "RatedAlready", "Done" );
		Enter ( "Level3" );
		Run ( "click LevelComplete OnNextClick" );
		Assert.Equal ( "Menu", Scene );
	}

	[Fact]
	public void PausingStopsTimeAfterTheAnimation ( )
	{
		Enter ( "Level1" );
		Run ( "click LevelComplete OnPauseClick" );
		Assert.True ( Shown ( "LevelComplete/pausePage" ) );
		// After 1.5 seconds time is stopped and the click image is hidden. A second OnPauseClick,
		// pauseClose or pauseRetry each bring timeScale back to 1, and pauseRetry loads Level1 a
		// second time.
		Run ( "wait 1.5" );
		Assert.Equal ( 0, Time.timeScale );
		Assert.False ( Shown ( "LevelComplete/pausePageClickImage" ) );
		Run ( "click LevelComplete OnPauseClick" );
		Assert.False ( Shown ( "LevelComplete/pausePage" ) );
		Assert.Equal ( 1, Time.timeScale );
		Run ( "click LevelComplete OnPauseClick", "wait 1.5", "click LevelComplete pauseClose" );
		Assert.Equal ( 1, Time.timeScale );
		Assert.False ( Shown ( "LevelComplete/pausePage" ) );
		Run ( "click LevelComplete OnPauseClick", "wait 1.5", "click LevelComplete pauseRetry" );
		Assert.Equal ( 2, Count ( "scene loaded: Level1" ) );
		Assert.Equal ( 1, Time.timeScale );
	}

	[Theory]
	[InlineData ( "pauseHome" )]
	[InlineData ( "PlayAreaHomeBtnClick" )]
	[InlineData ( "OnHomeClick" )]
	public void HomeLoadsTheMenusMainPage ( string button )
	{
		Enter ( "Level1" );
		// The stunt flag is set first so each home button's effect on it can be seen: OnHomeClick
		// clears it and the other two leave it true.
		Run ( "touch StuntStart Car" );
		Assert.True ( EnterStartStunts.startedstunts );
		// game_state is set to LevelSelection to show that the home buttons still open mpage
		// rather than the page that state would choose.
		GameManager.game_state = "LevelSelection";
		Run ( "click LevelComplete " + button );
		Assert.Equal ( "Menu", Scene );
		Assert.True ( Shown ( "Menu/mpage" ) );
		Assert.Equal ( button != "OnHomeClick", EnterStartStunts.startedstunts );
	}

	[Fact]
	public void TheUpgradePageMovesOutAndIn ( )
	{
		Enter ( "Level1" );
		// The wait lets loading finish first. The page then toggles between local x 660 when open
		// and 10 when closed, values that iTween's MoveTo sets at once.
		Run ( "wait 1", "click LevelComplete OpenAndCloseUpgradePage" );
		Assert.Equal ( 660, Obj ( "LevelComplete/upgradepage" ).transform.localPosition.x );
		Run ( "click LevelComplete OpenAndCloseUpgradePage" );
		Assert.Equal ( 10, Obj ( "LevelComplete/upgradepage" ).transform.localPosition.x );
	}

	[Fact]
	public void TheFirstVehicleDrives ( )
	{
		Enter ( "Level1" );
		Assert.True ( Shown ( "PurchaseChecr/drivebutton" ) );
		Assert.False ( Shown ( "PurchaseChecr/Lockset" ) );
	}

	[Fact]
	public void ALockedVehicleIsBoughtWithCash ( )
	{
		// Level5's car costs 4000. A balance of 3999 is refused with a message and leaves the lock
		// in place, and one more unit buys the car and spends the cash down to 0.
		Enter ( "Level5" );
		Assert.True ( Shown ( "PurchaseChecr/Lockset" ) );
		Assert.Equal ( "4000", Label ( "PurchaseChecr/vehiclecost" ) );
		Assert.Equal ( "3", Label ( "PurchaseChecr/videocount" ) );
		GameManager.AddCash ( 3999 );
		Run ( "click PurchaseChecr OnBuyClick" );
		Assert.Contains ( "Not Enough Cash!", Printed );
		Assert.True ( Shown ( "PurchaseChecr/Lockset" ) );
		GameManager.AddCash ( 1 );
		Run ( "click PurchaseChecr OnBuyClick" );
		Assert.True ( Shown ( "PurchaseChecr/drivebutton" ) );
		Assert.False ( Shown ( "PurchaseChecr/Lockset" ) );
		Assert.Equal ( 0, GameManager.GetAvailableCash ( ) );
	}

	[Fact]
	public void ThreeVideosUnlockAVehicle ( )
	{
		Enter ( "Level5" );
		// Each video lowers the displayed count from 3, and the third video unlocks the car with
		// no cash spent.
		Run ( "click PurchaseChecr OnWatchVidClick" );
		Assert.Equal ( "2", Label ( "PurchaseChecr/videocount" ) );
		Run ( "click PurchaseChecr OnWatchVidClick" );
		Assert.Equal ( "1", Label ( "PurchaseChecr/videocount" ) );
		Run ( "click PurchaseChecr OnWatchVidClick" );
		Assert.True ( Shown ( "PurchaseChecr/drivebutton" ) );
	}

	[Fact]
	public void TheSecondVehicleDrivesOnceShared ( )
	{
		// After the Level2 car is bought it still needs a share: the share button replaces the
		// drive button until OnShareClick swaps them back.
		Enter ( "Level2" );
		GameManager.AddCash ( 1000 );
		Run ( "click PurchaseChecr OnBuyClick" );
		Assert.True ( Shown ( "PurchaseChecr/sharebtn" ) );
		Assert.False ( Shown ( "PurchaseChecr/drivebutton" ) );
		Run ( "click LevelComplete OnShareClick" );
		Assert.True ( Shown ( "PurchaseChecr/drivebutton" ) );
		Assert.False ( Shown ( "PurchaseChecr/sharebtn" ) );
	}

	[Fact]
	public void ThePlayerEntersTheCarAfterTheAnimation ( )
	{
		Enter ( "Level1" );
		Run ( "click LevelComplete showEnterAnim" );
		Assert.True ( Shown ( "LevelComplete/AnimCamera" ) && Shown ( "LevelComplete/AnimChar" ) );
		Assert.False ( Shown ( "RVehicleStarter/character" ) || Shown ( "RCC_EnterExitPlayer/StartDriveBtn" ) );
		Run ( "click LevelComplete DriveBtnClick" );
		Assert.False ( Shown ( "LevelComplete/AnimCamera" ) || Shown ( "LevelComplete/AnimChar" ) || Shown ( "LevelComplete/DriveBtn" ) );
		Assert.True ( RCC_EnterExitCar.obj.isPlayerIn );
		// The drive button is turned off by hand, so the check after ExitBtnClick shows that
		// exiting does not turn it back on.
		Obj ( "PurchaseChecr/drivebutton" ).SetActive ( false );
		Run ( "wait 0.1", "click LevelComplete ExitBtnClick" );
		Assert.False ( Shown ( "PurchaseChecr/drivebutton" ) );
		Assert.Contains ( "animator MyAnim trigger: Exit", Printed );
	}

	[Fact]
	public void TheDiscountIsOfferedUntilEveryCarIsUnlocked ( )
	{
		Enter ( "Level1" );
		// The discount popup appears between 1.4 and 1.5 seconds after the level loads, with BUY
		// in both cost labels.
		Run ( "wait 1.4" );
		Assert.False ( Shown ( "LevelComplete/DiscountPopup" ) );
		Run ( "wait 0.1" );
		Assert.True ( Shown ( "LevelComplete/DiscountPopup" ) );
		Assert.Equal ( "BUY", Label ( "LevelComplete/discountOldCostText" ) );
		Assert.Equal ( "BUY", Label ( "LevelComplete/discountNewCostText" ) );
		Assert.Equal ( AdsManager.Instance.discountDescription, Label ( "LevelComplete/discountDescriptionText" ) );
		Run ( "click LevelComplete DiscountBuyClick" );
		Assert.Contains ( "app store: unlockallvehiclesdiscount unpaid", Printed );
		Assert.False ( Shown ( "LevelComplete/DiscountPopup" ) );
		Assert.False ( GameManager.IsAllCarsUnlocked );
		// After an unpaid purchase the car lock stays. Reloading offers the popup again, and the
		// close button hides it.
		Run ( "load Level1", "wait 1.5", "click LevelComplete DiscountcloseClick" );
		Assert.False ( Shown ( "LevelComplete/DiscountPopup" ) );
		// Once every car is unlocked, the same 1.5 second wait brings no popup.
		GameManager.IsAllCarsUnlocked = true;
		Run ( "load Level1", "wait 1.5" );
		Assert.False ( Shown ( "LevelComplete/DiscountPopup" ) );
	}

	[Fact]
	public void TheLevelShopShowsPricesAndGivesFreeCash ( )
	{
		Enter ( "Level1" );
		Run ( "click LevelComplete OnCashClick" );
		Assert.True ( Shown ( "LevelComplete/shoppage" ) );
		Assert.All ( new[] { "pack1amt", "pack2amt", "pack3amt", "pack4amt", "pack5amt" }, l => Assert.Equal ( "BUY", Label ( "LevelComplete/" + l ) ) );
		// With paying off, BuyPack1 and NoAdsClick each print one failure line. CloseShopPage and
		// OnStoreClose both hide the shop.
		Run ( "click LevelComplete BuyPack1", "click LevelComplete NoAdsClick" );
		Assert.Equal ( 2, Count ( "Purchase Failed!" ) );
		Run ( "click LevelComplete CloseShopPage" );
		Assert.False ( Shown ( "LevelComplete/shoppage" ) );
		Run ( "click LevelComplete OnCashClick", "click LevelComplete OnStoreClose" );
		Assert.False ( Shown ( "LevelComplete/shoppage" ) );
		// Free cash adds 200 to a balance that starts at zero, which the upgrade page's total
		// shows.
		Run ( "click LevelComplete FreeCashClick" );
		Assert.Equal ( "200", Label ( "LevelComplete/upgradePageTotalCash" ) );
	}

	[Theory]
	[InlineData ( "ShowMoreGames" )]
	[InlineData ( "pausemoregames" )]
	public void MoreGamesOpensItsAddress ( string button )
	{
		Enter ( "Level1" );
		Run ( "click LevelComplete " + button );
		// Both buttons open the same address, read from AdsManager.
		Assert.Contains ( "open URL: " + AdsManager.Instance.moreGamesURL, Printed );
	}
}
