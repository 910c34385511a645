/*
 * Drives the menu scene through Play's helpers and reads active pages, labels, stored preferences
 * and printed lines. The daily-bonus tests write the last bonus date and day themselves and call
 * Scenes.Start directly, because Launch would overwrite the date with today's. The store and
 * sign-in tests depend on Play's constructor turning off AppStore.paying and signing out before
 * each test.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The main menu: its pages, the daily bonus, sound, level buttons, the store and the services.
/// </summary>
public class MenuTests : Play
{
	/// <summary>
	/// The menu pages that OpeningShowsTheMainPageAsKept expects to be inactive when the main page
	/// opens.
	/// </summary>
	static readonly string[] pages = { "setpage", "storepage", "shopPage", "loading", "helppage", "ThemeSelection", "Obj_modeSelection", "Obj_LevelSelection" };

	static string ActiveObjects ( )
	{
		// Comma-joined names of the active objects in host order, so two snapshots are equal only
		// when the same objects are active in the same order.
		return string.Join ( ",", Host.Objects.Where ( o => o.activeInHierarchy ).Select ( o => o.name ) );
	}

	static void BonusLastGiven ( int daysAgo, int day )
	{
		// The date is written before Scenes.Start and Launch is not called, so the chosen date
		// survives. For example, daysAgo 1 stores yesterday's date.
		PlayerPrefs.SetString ( "DailyBonusDate", DateTime.Today.AddDays ( -daysAgo ).ToString ( "yyyy-MM-dd" ) );
		PlayerPrefs.SetInt ( "DailyBonusDay", day );
		Scenes.Start ( );
	}

	[Fact]
	public void OpeningShowsTheMainPageAsKept ( )
	{
		// A stored audio setting of 0 opens with SOUND-OFF and volume 0. RatedAlready hides the
		// rate button, and HighestLevel starts at 1.
		PlayerPrefs.SetInt ( "UltraRampAudioSet", 0 );
		PlayerPrefs.SetString ( "RatedAlready", "Done" );
		GameManager.AddCash ( 750 );
		Launch ( );
		Assert.True ( Shown ( "Menu/mpage" ) );
		Assert.DoesNotContain ( pages, p => Shown ( "Menu/" + p ) );
		Assert.Equal ( "750", Label ( "Menu/storeCash" ) );
		Assert.Equal ( "SOUND-OFF", Label ( "Menu/audiotxt" ) );
		Assert.Equal ( 0, AudioListener.volume );
		Assert.False ( Shown ( "Menu/rateBtn" ) );
		Assert.Equal ( 1, PlayerPrefs.GetInt ( "HighestLevel" ) );
	}

	[Theory]
	[InlineData ( "Mode", "Obj_modeSelection" )]
	[InlineData ( "LevelSelection", "Obj_LevelSelection" )]
	public void ComingBackOpensThePageOfTheGameState ( string state, string page )
	{
		Launch ( );
		// Setting game_state and then reloading Menu opens the matching page instead of mpage.
		GameManager.game_state = state;
		Run ( "load Menu" );
		Assert.True ( Shown ( "Menu/" + page ) );
		Assert.False ( Shown ( "Menu/mpage" ) );
	}

	[Fact]
	public void TheFirstLaunchThanksAndGivesDayOnesBonusOnce ( )
	{
		Launch ( firstLaunch: true );
		Assert.True ( Shown ( "DailyBonusManager/ThanksDownloadPopup" ) );
		Assert.True ( Shown ( "DailyBonusManager/dailyBonusPopup" ) );
		Assert.False ( Shown ( "Menu/mpage" ) );
		// The thanks gift gives 500 and day one's bonus adds 100, for 600 in total. Reloading
		// shows neither popup again, so each is given only once.
		Run ( "click Menu ThankDownlaodClaimBtn" );
		Assert.False ( Shown ( "DailyBonusManager/ThanksDownloadPopup" ) );
		Assert.Equal ( "500", Label ( "Menu/storeCash" ) );
		Run ( "click Menu ClaimButtonClick" );
		Assert.Equal ( 600, GameManager.GetAvailableCash ( ) );
		Assert.True ( Shown ( "Menu/mpage" ) );
		Assert.False ( Shown ( "DailyBonusManager/dailyBonusPopup" ) );
		Run ( "load Menu" );
		Assert.False ( Shown ( "DailyBonusManager/dailyBonusPopup" ) );
		Assert.False ( Shown ( "DailyBonusManager/ThanksDownloadPopup" ) );
		Assert.True ( Shown ( "Menu/mpage" ) );
	}

	[Theory]
	[InlineData ( 1, 2, 200 )]
	[InlineData ( 9, 10, 700 )]
	public void ABonusYesterdayGivesTheNextDay ( int last, int day, int cash )
	{
		// When the last bonus was yesterday, the day advances by one: day 1 becomes 2 and pays
		// 200, and day 9 becomes 10 and pays 700, starting from zero cash.
		BonusLastGiven ( 1, last );
		Assert.Equal ( day, DailyBonusManager.obj.day );
		Assert.False ( Shown ( "DailyBonusManager/ThanksDownloadPopup" ) );
		Run ( "click Menu ClaimButtonClick" );
		Assert.Equal ( cash, GameManager.GetAvailableCash ( ) );
	}

	[Fact]
	public void AMissedDayStartsTheBonusAgain ( )
	{
		// A two-day gap resets the day to 1 and saves that value to preferences.
		BonusLastGiven ( 2, 4 );
		Assert.Equal ( 1, DailyBonusManager.obj.day );
		Assert.Equal ( 1, PlayerPrefs.GetInt ( "DailyBonusDay" ) );
	}

	[Fact]
	public void AudioClickFlipsTheSoundAndKeepsIt ( )
	{
		Launch ( );
		// After a plain launch the first click gives SOUND-OFF and the second gives SOUND-ON. The
		// sprite, the listener volume and the stored value follow the label each time.
		Run ( "click Menu Audio_Click" );
		Assert.Equal ( "SOUND-OFF", Label ( "Menu/audiotxt" ) );
		Assert.Same ( Menu.obj.soundOFF, Menu.obj.sound.sprite );
		Assert.Equal ( 0, AudioListener.volume );
		Assert.Equal ( 0, PlayerPrefs.GetInt ( "UltraRampAudioSet" ) );
		Run ( "click Menu Audio_Click" );
		Assert.Equal ( "SOUND-ON", Label ( "Menu/audiotxt" ) );
		Assert.Same ( Menu.obj.soundON, Menu.obj.sound.sprite );
		Assert.Equal ( 1, AudioListener.volume );
		Assert.Equal ( 1, PlayerPrefs.GetInt ( "UltraRampAudioSet" ) );
	}

	[Fact]
	public void ThePagesFollowTheButtons ( )
	{
		Launch ( );
		Run ( "click Menu OnPlayClick" );
		Assert.True ( Shown ( "Menu/Obj_modeSelection" ) );
		Assert.False ( Shown ( "Menu/mpage" ) );
		// V_BtnClick takes the button name as its argument and switches between the mode and level
		// selection pages.
		Run ( "click Menu V_BtnClick Levels" );
		Assert.True ( Shown ( "Menu/Obj_LevelSelection" ) );
		Assert.False ( Shown ( "Menu/Obj_modeSelection" ) );
		Run ( "click Menu V_BtnClick Levels_Back" );
		Assert.True ( Shown ( "Menu/Obj_modeSelection" ) );
		Assert.False ( Shown ( "Menu/Obj_LevelSelection" ) );
		// Mode_Back reloads the Menu scene rather than swapping pages, so the load count reaches
		// 2.
		Run ( "click Menu V_BtnClick Mode_Back" );
		Assert.Equal ( 2, Count ( "scene loaded: Menu" ) );
		Assert.True ( Shown ( "Menu/mpage" ) );
		Assert.False ( Shown ( "Menu/Obj_modeSelection" ) );
		Run ( "click Menu OnHelpClick" );
		Assert.True ( Shown ( "Menu/helppage" ) );
		Run ( "click Menu OnHomeClick" );
		Assert.False ( Shown ( "Menu/helppage" ) );
		Assert.True ( Shown ( "Menu/mpage" ) );
		// An unknown button name must leave exactly the same objects active.
		string before = ActiveObjects ( );
		Run ( "click Menu V_BtnClick Nothing" );
		Assert.Equal ( before, ActiveObjects ( ) );
	}

	[Fact]
	public void ALevelButtonShowsLoadingAndLoadsItsLevel ( )
	{
		Launch ( );
		// Immediately after the click the loading page shows 0%, and one frame later Level3 is
		// loaded and currentLevel is 3.
		Obj ( "Menu" ).SendMessage ( "V_BtnClick", "lvl_3" );
		Assert.True ( Shown ( "Menu/loading" ) );
		Assert.Equal ( "0%", Label ( "Menu/txt_Loadign_per" ) );
		Host.Frame ( );
		Assert.Equal ( "Level3", Scene );
		Assert.Equal ( 3, GameManager.currentLevel );
	}

	[Fact]
	public void TwoPlayerModeSearchesThenLoadsIndex17 ( )
	{
		Launch ( );
		Run ( "click Menu V_BtnClick 2PlayerMode" );
		Assert.True ( Shown ( "Menu/SearchingPanel_load" ) );
		// The load happens after 0.2 seconds and by 0.3, into the scene at build index 17.
		Run ( "wait 0.2" );
		Assert.Equal ( "Menu", Scene );
		Run ( "wait 0.1" );
		Assert.Equal ( Scenes.BuildList[17], Scene );
	}

	[Theory]
	[InlineData ( 2 )]
	[InlineData ( 9 )]
	public void GameSceneLoadsTheHighestLevel ( int highest )
	{
		Launch ( );
		PlayerPrefs.SetInt ( "HighestLevel", highest );
		Run ( "click Menu GameScene" );
		// A HighestLevel of 8 or less loads that level. Above 8, any of Level3 to Level7 is
		// accepted.
		if ( highest > 8 ) {
			Assert.Contains ( Scene, new[] { "Level3", "Level4", "Level5", "Level6", "Level7" } );
		} else {
			Assert.Equal ( "Level" + highest, Scene );
		}
	}

	[Theory]
	[InlineData ( "CityThemeButton", "URGame" )]
	[InlineData ( "AvatarThemeButton", "Avatar1" )]
	public void ThemeButtonsLoadTheirScenes ( string button, string scene )
	{
		Launch ( );
		Run ( "click Menu " + button );
		Assert.Equal ( scene, Scene );
	}

	[Fact]
	public void TheStoreRefusesUnpaidPurchases ( )
	{
		Launch ( );
		Run ( "click Menu StoreClick" );
		Assert.True ( Shown ( "Menu/storepage" ) );
		Assert.False ( Shown ( "Menu/mpage" ) );
		Assert.Equal ( "BUY", Label ( "Menu/noadscosttext" ) );
		Assert.Equal ( "BUY", Label ( "Menu/unlockallcosttext" ) );
		// With paying off, each of the four buttons prints one failure line, and nothing is
		// unlocked or hidden.
		Run ( "click Menu NoAdsClick", "click Menu Onunlockallclick", "click Menu purchaseAllLevels", "click Menu unlockAllLevelsAndVehicles" );
		Assert.Equal ( 4, Count ( "Purchase Failed!" ) );
		Assert.False ( GameManager.IsAllCarsUnlocked );
		Assert.Equal ( 1, PlayerPrefs.GetInt ( "HighestLevel" ) );
		Assert.True ( Shown ( "Menu/Btn_unlockAllLevels_1" ) );
		Assert.True ( Shown ( "Menu/Btn_UnlockAllLevels_Vehicles" ) );
	}

	[Fact]
	public void EachMenuStartBringsAnInterstitialAfterATenthOfASecond ( )
	{
		Launch ( );
		Assert.DoesNotContain ( "interstitial", Printed );
		// Launch's start and the reload each bring one interstitial 0.1 seconds after the menu
		// starts.
		Run ( "wait 0.1", "load Menu", "wait 0.1" );
		Assert.Equal ( 2, Count ( "interstitial shown: Menu" ) );
	}

	[Fact]
	public void PaidPurchasesAreGranted ( )
	{
		Launch ( );
		AppStore.paying = true;
		// With paying on, buying no-ads means no interstitial appears after the 0.1 second wait.
		Run ( "click Menu NoAdsClick", "wait 0.1" );
		Assert.DoesNotContain ( "interstitial", Printed );
		Run ( "click Menu pack1click" );
		Assert.Equal ( "1000", Label ( "Menu/storeCash" ) );
		// Buying all levels sets HighestLevel to 15 and hides its buttons. The vehicles button
		// stays until its own purchase unlocks every car.
		Run ( "click Menu purchaseAllLevels" );
		Assert.Equal ( 15, PlayerPrefs.GetInt ( "HighestLevel" ) );
		Assert.False ( Shown ( "Menu/Btn_unlockAllLevels_1" ) );
		Assert.False ( Shown ( "Menu/Btn_UnlockAllLvls_Store" ) );
		Assert.True ( Shown ( "Menu/Btn_UnlockAllLevels_Vehicles" ) );
		Assert.False ( GameManager.IsAllCarsUnlocked );
		Run ( "click Menu unlockAllLevelsAndVehicles" );
		Assert.False ( Shown ( "Menu/Btn_UnlockAllLevels_Vehicles" ) );
		Assert.True ( GameManager.IsAllCarsUnlocked );
	}

	[Fact]
	public void UnlockAllPaidUnlocksEveryVehicle ( )
	{
		Launch ( );
		AppStore.paying = true;
		Run ( "click Menu Onunlockallclick" );
		// A paid unlock-all reports vehicle C33 as unlocked.
		Assert.True ( GameManager.IsVUnLocked ( "C33" ) );
	}

	[Fact]
	public void TheShopShowsPricesAndRefusesUnpaidPacks ( )
	{
		Launch ( );
		Run ( "click Menu OnShopClick" );
		Assert.True ( Shown ( "Menu/shopPage" ) );
		Assert.All ( new[] { "minipackcost", "propackcost", "megapackcost", "saverpackcost", "ultrapackcost" }, l => Assert.Equal ( "BUY", Label ( "Menu/" + l ) ) );
		Run ( "click Menu pack1click" );
		Assert.Equal ( 1, Count ( "Purchase Failed!" ) );
		// With paying off, the mini pack prints one failure line and the cash stays at 0.
		Assert.Equal ( 0, GameManager.GetAvailableCash ( ) );
	}

	[Fact]
	public void FreeCoinsAdd200 ( )
	{
		Launch ( );
		Run ( "click Menu FreeCoinsClick" );
		Assert.Equal ( "200", Label ( "Menu/storeCash" ) );
	}

	[Fact]
	public void RatingOpensTheStoreAndHidesTheRateButtonNextTime ( )
	{
		Launch ( );
		Run ( "click Menu OnRateClick", "click Menu OnMoreGamesClick" );
		Assert.Contains ( "open URL: " + AdsManager.Instance.rateURL, Printed );
		Assert.Contains ( "open URL: " + AdsManager.Instance.moreGamesURL, Printed );
		// The rate button stays visible for the rest of this session and is hidden after the next
		// Menu load.
		Assert.True ( Shown ( "Menu/rateBtn" ) );
		Run ( "load Menu" );
		Assert.False ( Shown ( "Menu/rateBtn" ) );
	}

	[Fact]
	public void PlayGamesSignsInBeforeShowingItsScreens ( )
	{
		Launch ( );
		Text signIn = Menu.obj.SignInText, signOut = Menu.obj.SignOutText;
		// The sign-in button toggles the state. A leaderboard or achievements click while signed
		// out only signs in, and the next click opens the screen, so each screen's line is printed
		// once.
		Run ( "click Menu GSignInClick" );
		Assert.True ( PlayGames.IsSignedIn );
		Assert.True ( signOut.enabled && !signIn.enabled );
		Run ( "click Menu GSignInClick" );
		Assert.False ( PlayGames.IsSignedIn );
		Assert.True ( signIn.enabled && !signOut.enabled );
		Run ( "click Menu GLeaderBoardClick" );
		Assert.True ( PlayGames.IsSignedIn );
		Run ( "click Menu GLeaderBoardClick", "click Menu GSignInClick", "click Menu GAchievementnClick" );
		Assert.True ( PlayGames.IsSignedIn );
		Run ( "click Menu GAchievementnClick" );
		Assert.Equal ( 1, Count ( "Play Games leaderboard: all" ) );
		Assert.Equal ( 1, Count ( "Play Games achievements" ) );
	}
}
