/*
 * Drives the main menu scene: it switches between the main, settings, store, shop, help, mode and
 * level panels, animates the menu buttons in with iTween, stores the sound setting in PlayerPrefs
 * and starts scene loads. Awake hides the pop-up pages. It then builds the menu at once, or leaves
 * that to ClaimButtonClick while the daily bonus pop-up is up. Start publishes this instance and
 * three unlock buttons through statics, then reopens the panel named by GameManager.game_state.
 * Purchase buttons pass fixed product indices to Purchaser, and the store and shop read prices
 * cached in PlayerPrefs under the id at the same index of AdsManager.Instance.productIds.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Menu : MonoBehaviour {

	public GameObject SearchingPanel_load;
	public GameObject cam;
	public Image ScreenShot;
	public GameObject moregames;
	public GameObject settings;
	public GameObject startgame;
	public GameObject shopbtn;
	public GameObject helpbtn;
	public GameObject title;
	public GameObject mpage;
	public GameObject setpage;
	public GameObject storepage;
	public GameObject storeblackbg;
	public GameObject loading;
	public GameObject helppage;
	public GameObject helpblackbg;
	public GameObject ThemeSelection;

	public GameObject rateBtn;
	public GameObject shopPage;
	public GameObject storeBtn;

	public Text noadscosttext;
	public Text unlockallcosttext;
	public Text audiotxt;
	public Text storeCash;
	public Text minipackcost;
	public Text megapackcost;
	public Text ultrapackcost;
	public Text saverpackcost;
	public Text propackcost;

	public static string loadedlevelname;


	public GameObject DailyBonuspopup;
	/// <summary>
	/// Reward per bonus day: index 0 pays day 1, and index 6 pays day 7 and any later day.
	/// ClaimButtonClick reads it.
	/// </summary>
	public int[] dailyCoins=new int[7];

	/// <summary>
	/// Set in Start, not Awake, so callers that run before this menu's Start find it unset.
	/// </summary>
	public static Menu obj;
	public  Image sound;
	public Sprite soundON;
	public Sprite soundOFF;

	public Text SignInText;
	public Text SignOutText;
	public GameObject LocalizationBtn;
	public GameObject GSignInBtn;
	public GameObject GLeaderboardBtn;
	public GameObject GAchievementBtn;

	public GameObject Obj_modeSelection ;
	public GameObject Obj_LevelSelection ;
    public Text txt_Loadign_per;
	

	public GameObject Btn_unlockAllLevels_1;
	public GameObject Btn_UnlockAllLvls_Store;
	public GameObject Btn_UnlockAllLevels_Vehicles;

	/// <summary>
	/// Start fills these from the three Btn_ fields, which gives other scripts access to the
	/// buttons without a Menu reference.
	/// </summary>
	public static GameObject UnlockAllLevelsmenu_static;
	public static GameObject UnlockAllLevelsStore_static;
	public static GameObject UnlockAllLevels_Vhisles_Static;

	/// <summary>
	/// Build index of the chosen level, set just before Leve_Scene.
	/// </summary>
	int lvl_Temp;

	private void Awake()
	{
		// Read here as well as in SoundSpriteUpdate; a missing key counts as 1, sound on.
		_audiovol = PlayerPrefs.GetInt ("UltraRampAudioSet", 1);
		setpage.SetActive (false);
		shopPage.SetActive (false);
		storepage.SetActive (false);
        loading.SetActive(false);

		// While the daily bonus pop-up is active the menu stays hidden, and ClaimButtonClick calls
		// ShowMenu once the reward is taken. DailyBonusManager.obj must already be set when this
		// Awake runs.
		if ( !DailyBonusManager.obj.dailyBonusON ) {
			ShowMenu ();
		}
		SoundSpriteUpdate();

        // Hides the rate button once the flag holds "Done".
        if (PlayerPrefs.GetString("RatedAlready") == "Done")
        {
            rateBtn.SetActive(false);
        }
	}

	public void StoreClick()
	{
		// Prices come from PlayerPrefs keyed by product id, falling back to "BUY" when none is
		// stored. Indices 0 and 1 are the same ones NoAdsClick and Onunlockallclick buy.
		noadscosttext.text = PlayerPrefs.GetString(AdsManager.Instance.productIds[0].id,"BUY");
		unlockallcosttext.text = PlayerPrefs.GetString(AdsManager.Instance.productIds[1].id,"BUY");
		// The parent container must be active too, or the store page would stay invisible.
		storepage.transform.parent.gameObject.SetActive(true);
		mpage.SetActive(false);
		setpage.SetActive(false);
		storepage.SetActive(true);
		storeblackbg.SetActive(true);
		// ScaleFrom with x and y at 0 grows the page from nothing to its set scale over half a
		// second.
		iTween.ScaleFrom(storepage, iTween.Hash("x", 0, "y", 0, "time", 0.5f));
	}

	public void NoAdsClick()
	{
		Purchaser.Instance.BuyProductID (0);


	}

	public void Onunlockallclick()
	{


			Purchaser.Instance.BuyProductID (1);
	}

	public void OnHelpClick()
	{
		helppage.transform.parent.gameObject.SetActive(true);
		helppage.SetActive(true);
		helpblackbg.SetActive(true);
		iTween.ScaleFrom(helppage, iTween.Hash("x", 0, "y", 0, "time", 0.5f));
    }
    
    private void Start()
	{
		obj = this;

		UnlockAllLevelsmenu_static = Btn_unlockAllLevels_1;
		UnlockAllLevelsStore_static = Btn_UnlockAllLvls_Store;
		UnlockAllLevels_Vhisles_Static = Btn_UnlockAllLevels_Vehicles;


		if (AdsManager.Instance)
		{
			AdsManager.Instance.SetStatusWithDelay(ReachedPage.Menu, 0.1f);
		}
		
		


		// Seeds the progress counter at 1 on first run, the value GameScene maps to Level1.
		if ( !PlayerPrefs.HasKey ( "HighestLevel" ) ) {
			PlayerPrefs.SetInt ( "HighestLevel", 1 );
		}

		UpdateCash ( );
		if (AdsManager.Instance != null)
		{
			// Sets the sign-in labels from the current state; later changes arrive through the
			// event hooked in OnEnable.
			CheckSignIn(PlayGameServicesHandler.Instance.IsSignedIn());
		}
		
		// Reopens the panel the player last left: "Menu", "Mode" or "LevelSelection". Any other
		// value keeps the layout Awake set, and multiplayer is cleared whenever a state is
		// present.
		if (GameManager.game_state != null)
		{
			switch (GameManager.game_state)
			{
				case "Menu":
					setpage.SetActive(false);
					Obj_LevelSelection.SetActive(false);
					Obj_modeSelection.SetActive(false);
					mpage.SetActive(true);
					break;
				case "Mode":
					setpage.SetActive(false);
					Obj_LevelSelection.SetActive(false);
					mpage.SetActive(false);
					Obj_modeSelection.SetActive(true);
					break;
				case "LevelSelection":
					mpage.SetActive(false);
					setpage.SetActive(false);
					Obj_modeSelection.SetActive(false);
					Obj_LevelSelection.SetActive(true);
					break;
			}

			GameManager.multiplayer_static = false;
		}
	}

	void OnEnable()
	{
		// Paired with the removal in OnDisable, so the event stops calling this menu once it is
		// disabled or destroyed.
		PlayGameServicesHandler.PlayGamesSignInEvent += CheckSignIn ;
	}

	void OnDisable()
	{
		PlayGameServicesHandler.PlayGamesSignInEvent -= CheckSignIn;
	}

	void SetBlinker()
	{
		// Two looping punch pulses, offset by half a second, keep the play and more-games buttons
		// pulsing after the intro.
		iTween.PunchScale(startgame, iTween.Hash("x", 0.35f, "y", 0.35f, "looptype", iTween.LoopType.loop, "delay", 1.5f, "time", 2));
		iTween.PunchScale(moregames, iTween.Hash("x", 0.35f, "y", 0.35f, "looptype", iTween.LoopType.loop, "delay", 2f, "time", 2));
	}

	void SetAlpha(Image img, float val)
	{
		// Color is a struct, so the copy is edited and assigned back; assigning img.color.a
		// directly would not compile.
		Color a = img.color;
		a.a = val;
		img.color = a;
	}

	void Update ( )
	{
		if ( Input.GetKeyDown ( KeyCode.S ) ) {
			print ( "SSSSS" );
		}
	}


	public void OnPlayClick()
	{
		iTween.PunchScale(startgame, iTween.Hash("x", 1.1f, "y", 1.1f, "time", 0.5f));

		// The theme panel animates in while the mode panel replaces the main page.
		iTween.ScaleFrom(ThemeSelection, iTween.Hash("x", 0, "y", 0, "time", 0.5f));
		mpage.SetActive(false);
		setpage.SetActive(false);
		Obj_modeSelection.SetActive(true);
		Obj_LevelSelection.SetActive(false);
		
	}


	/// <summary>
	/// Dispatches UI buttons by their string argument. The string must match a case exactly, and
	/// unknown names fall to default and do nothing.
	/// </summary>
	public void V_BtnClick(string Btn_name)
	{
		switch (Btn_name)
		{
			case "Mode_Back":
				// Stores "Menu" so that Start in the reloaded scene reopens the main page.
				GameManager.game_state = Game_State_v.Menu.ToString();
				SceneManager.LoadScene("Menu");
				break;

			case "Levels":
				Obj_modeSelection.SetActive(false);
				Obj_LevelSelection.SetActive(true);
				break;

			case "Endless":
				break;

			case "Timer":
				break;

			case "2PlayerMode":

				SearchingPanel_load.SetActive(true);
				// The delay lets the searching panel appear before the blocking load of build
				// index 17.
				Invoke("LoadMultipalyerScene", 0.3f);
				break;


			// Each level button maps to build index N + 1, so lvl_1 opens index 2 and lvl_15 opens
			// index 16.
			case "lvl_1":
				lvl_Temp = 2;
				Leve_Scene(lvl_Temp);
				break;

			case "lvl_2":
				lvl_Temp = 3;
				Leve_Scene(lvl_Temp);
				break;

			case "lvl_3":
				lvl_Temp = 4;
				Leve_Scene(lvl_Temp);
				break;

			case "lvl_4":
				lvl_Temp = 5;
				Leve_Scene(lvl_Temp);
				break;

			case "lvl_5":
				lvl_Temp = 6;
				Leve_Scene(lvl_Temp);
				break;

			case "lvl_6":
				lvl_Temp = 7;
				Leve_Scene(lvl_Temp);
				break;

			case "lvl_7":
				lvl_Temp = 8;
				Leve_Scene(lvl_Temp);
				break;

			case "lvl_8":
				lvl_Temp = 9;
				Leve_Scene(lvl_Temp);
				break;

			case "lvl_9":
				lvl_Temp = 10;
				Leve_Scene(lvl_Temp);
				break;

			case "lvl_10":
				lvl_Temp = 11;
				Leve_Scene(lvl_Temp);
				break;

			case "lvl_11":
				lvl_Temp = 12;
				Leve_Scene(lvl_Temp);
				break;

			case "lvl_12":
				lvl_Temp = 13;
				Leve_Scene(lvl_Temp);
				break;

			case "lvl_13":
				lvl_Temp = 14;
				Leve_Scene(lvl_Temp);
				break;

			case "lvl_14":
				lvl_Temp = 15;
				Leve_Scene(lvl_Temp);
				break;

			case "lvl_15":
				lvl_Temp = 16;
				Leve_Scene(lvl_Temp);
				break;

			// Returns to mode selection without reloading the scene.
			case "Levels_Back":
				mpage.SetActive(false);
				setpage.SetActive(false);
				Obj_modeSelection.SetActive(true);
				Obj_LevelSelection.SetActive(false);
				break;

			default:
				break;
		}


	}

	void LoadMultipalyerScene()
	{
		SceneManager.LoadScene(17);
	}


	void Leve_Scene(int CurrentLvl_v)
	{
		loading.SetActive(true);
		// The loading screen shows first; LoadingScript receives the build index and the
		// percentage label.
		LoadingScript._instance.LoadScene(CurrentLvl_v, txt_Loadign_per);
	}


	public void ThemeSelectionOn()
	{
		ThemeSelection.SetActive(true);
	}

    /// <summary>
    /// Loads Level1 to Level8 according to the saved highest level. Above 8 it picks at random, and
    /// the int form of Random.Range excludes its upper bound, so only Level3 through Level7 occur.
    /// A value below 1 loads nothing.
    /// </summary>
    public void GameScene()
	{
		if (PlayerPrefs.GetInt ("HighestLevel") == 1)
		{
			SceneManager.LoadScene("Level1");
 }
		else if (PlayerPrefs.GetInt("HighestLevel") == 2)
		{
			SceneManager.LoadScene("Level2");
		}
		else if (PlayerPrefs.GetInt("HighestLevel") == 3)
		{
			SceneManager.LoadScene("Level3");
		}
		else if (PlayerPrefs.GetInt("HighestLevel") == 4)
		{
			SceneManager.LoadScene("Level4");
		}
		else if (PlayerPrefs.GetInt("HighestLevel") == 5)
		{
			SceneManager.LoadScene("Level5");
		}
		else if (PlayerPrefs.GetInt("HighestLevel") == 6)
		{
			SceneManager.LoadScene("Level6");
		}
		else if (PlayerPrefs.GetInt("HighestLevel") == 7)
		{
			SceneManager.LoadScene("Level7");
		}
		else if (PlayerPrefs.GetInt("HighestLevel") == 8)
		{
			SceneManager.LoadScene("Level8");
		}
		else if (PlayerPrefs.GetInt ( "HighestLevel" ) > 8) {
			SceneManager.LoadScene ( "Level" + UnityEngine.Random.Range(3,8) );
		}

	}

	public void CityThemeButton()
	{
        loading.SetActive(true);
		// LoadScene finishes on the next frame, so the line after it still runs in this scene.
		SceneManager.LoadScene("URGame");
		ThemeSelection.SetActive(false);
	}

    public void AvatarThemeButton()
	{
		loading.SetActive(true);
		SceneManager.LoadScene("Avatar1");
		ThemeSelection.SetActive(false);
	}

	private void StartGame()
	{
        loading.SetActive(true);
        SceneManager.LoadScene("URGame");
	}

	public void OnSettingsClick()
	{
		mpage.SetActive(false);
		setpage.SetActive(true);
		SoundSpriteUpdate();
	}

	public void OnShopClick()
	{
		
		minipackcost.text = PlayerPrefs.GetString(AdsManager.Instance.productIds[2].id,"BUY");
		propackcost.text = PlayerPrefs.GetString(AdsManager.Instance.productIds[3].id,"BUY");
		megapackcost.text = PlayerPrefs.GetString(AdsManager.Instance.productIds[4].id,"BUY");
		saverpackcost.text = PlayerPrefs.GetString(AdsManager.Instance.productIds[5].id,"BUY");
		ultrapackcost.text = PlayerPrefs.GetString(AdsManager.Instance.productIds[6].id,"BUY");
		shopPage.SetActive(true);
		mpage.SetActive(false);
		setpage.SetActive(false);
		storepage.SetActive(false);

	}

	public void OnRateClick()
    {
        AdsManager.Instance.RateGame();
    }

    public void OnHomeClick()
    {
        mpage.SetActive(true);
        setpage.SetActive(false);
		storeblackbg.SetActive (false);
		storepage.SetActive (false);
        helppage.SetActive(false);
        helpblackbg.SetActive(false);
		shopPage.SetActive (false);

        if (ThemeSelection.activeInHierarchy)
        {
            ThemeSelection.SetActive(false);
        }

    }

	public void OnMoreGamesClick()
    {
        AdsManager.Instance.ShowMoreGames();
    }

	public void Audio_Click ( )
	{
		// Only 1 toggles to 0; any other value turns sound on.
		if ( _audiovol == 1 ) {
			_audiovol = 0;
		} else {
			_audiovol = 1;
		}
		// Saved first because SoundSpriteUpdate reads the preference back rather than the field.
		PlayerPrefs.SetInt ( "UltraRampAudioSet", _audiovol );
        SoundSpriteUpdate();
    }

	public void ThankDownlaodClaimBtn()
	{
		DailyBonusManager.obj.ThanksDownloadPopup.SetActive(false);
		GameManager.AddCash(500);
		AdsManager.Instance.ShowToast("Cash 500 Added Successfully");
		// Reads the cash key straight from PlayerPrefs instead of going through UpdateCash.
		storeCash.text = "" + PlayerPrefs.GetInt("UltraRampAvailCash");
	}

	public void ClaimButtonClick()
	{
		// Clears the flag and hides the pop-up before ShowMenu runs the menu intro.
		DailyBonusManager.obj.dailyBonusON = false;
		DailyBonusManager.obj.dailyBonusPopup.SetActive(false);
		ShowMenu();
		// Days 1 to 6 pay dailyCoins[day - 1], and day 7 or later pays dailyCoins[6]; day 9, for
		// example, pays index 6. A day below 1 pays nothing, but the cash label is still
		// refreshed.
		if (DailyBonusManager.obj.day == 1)
		{

			GameManager.AddCash(dailyCoins[0]);
			AdsManager.Instance.ShowToast(dailyCoins[0] + " Cash Added Successfully");



		}

		else if (DailyBonusManager.obj.day == 2)
		{
			GameManager.AddCash(dailyCoins[1]);
			AdsManager.Instance.ShowToast(dailyCoins[1] + " Cash Added Successfully");
		}
		else if (DailyBonusManager.obj.day == 3)
		{
			GameManager.AddCash(dailyCoins[2]);
			AdsManager.Instance.ShowToast(dailyCoins[2] + " Cash Added Successfully");

		}
		else if (DailyBonusManager.obj.day == 4)
		{
			GameManager.AddCash(dailyCoins[3]);
			AdsManager.Instance.ShowToast(dailyCoins[3] + " Cash Added Successfully");

		}
		else if (DailyBonusManager.obj.day == 5)
		{
			GameManager.AddCash(dailyCoins[4]);
			AdsManager.Instance.ShowToast(dailyCoins[4] + " Cash Added Successfully");
		
		}
		else if (DailyBonusManager.obj.day == 6)
		{
			GameManager.AddCash(dailyCoins[5]);
			AdsManager.Instance.ShowToast(dailyCoins[5] + " Cash Added Successfully");
		}
		else if (DailyBonusManager.obj.day >= 7)
		{
			GameManager.AddCash(dailyCoins[6]);
			AdsManager.Instance.ShowToast(dailyCoins[6] + " Cash Added Successfully");
		}
		UpdateCash();
	}

	public void ShowMenu(){

		mpage.SetActive ( true );
		// Intro timeline: the title bounces in after 2 s, and the bottom buttons rise from y =
		// -100 between 2.3 s and 2.9 s. The side buttons slide in from x = ±3000 between 2.9 s and
		// 3.1 s, and the play button pops at 3 s. Each paired ScaleFrom without a delay starts at
		// once.
		iTween.ScaleFrom ( title, iTween.Hash ( "x", 0, "y", 0, "time", 0.5f, "easeType", iTween.EaseType.easeInOutBounce, "delay", 2f ) );
		iTween.MoveFrom ( settings, iTween.Hash ( "y", -100, "time", 0.5f, "easeType", iTween.EaseType.easeOutBack, "delay", 2.3f ) );
		iTween.ScaleFrom ( settings, iTween.Hash ( "x", 0, "y", 0, "time", 0.2f, "easeType", iTween.EaseType.easeOutBounce ) );
		iTween.MoveFrom ( moregames, iTween.Hash ( "y", -100, "time", 0.5f, "easeType", iTween.EaseType.easeOutBack, "delay", 2.5f ) );
		iTween.ScaleFrom ( moregames, iTween.Hash ( "x", 0, "y", 0, "time", 0.2f, "easeType", iTween.EaseType.easeOutBounce ) );
		iTween.MoveFrom ( helpbtn, iTween.Hash ( "y", -100, "time", 0.5f, "easeType", iTween.EaseType.easeOutBack, "delay", 2.7f ) );
		iTween.ScaleFrom ( helpbtn, iTween.Hash ( "x", 0, "y", 0, "time", 0.2f, "easeType", iTween.EaseType.easeOutBounce ) );
		// Skipped when Awake hid the button after a rating.
		if(rateBtn.activeInHierarchy)
		{
        iTween.MoveFrom(rateBtn, iTween.Hash("y", -100, "time", 0.5f, "easeType", iTween.EaseType.easeOutBack, "delay", 2.9f));
        iTween.ScaleFrom(rateBtn, iTween.Hash("x", 0, "y", 0, "time", 0.2f, "easeType", iTween.EaseType.easeOutBounce));
		}

		iTween.ScaleFrom(startgame, iTween.Hash("x", 0, "y", 0, "time", 0.2f, "easeType", iTween.EaseType.easeOutBounce, "delay", 3f));

		iTween.MoveFrom(shopbtn, iTween.Hash("x", 3000, "time", 0.5f, "easeType", iTween.EaseType.easeOutBack, "delay", 2.9f));
		iTween.ScaleFrom(shopbtn, iTween.Hash("x", 0, "y", 0, "time", 0.2f, "easeType", iTween.EaseType.easeOutBounce));
		iTween.MoveFrom(LocalizationBtn, iTween.Hash("x", 3000, "time", 0.5f, "easeType", iTween.EaseType.easeOutBack, "delay", 3.1f));
		iTween.ScaleFrom(LocalizationBtn, iTween.Hash("x", 0, "y", 0, "time", 0.2f, "easeType", iTween.EaseType.easeOutBounce));
		iTween.MoveFrom(GSignInBtn, iTween.Hash("x", -3000, "time", 0.5f, "easeType", iTween.EaseType.easeOutBack, "delay", 2.9f));
		iTween.ScaleFrom(GSignInBtn, iTween.Hash("x", 0, "y", 0, "time", 0.2f, "easeType", iTween.EaseType.easeOutBounce));
        iTween.MoveFrom(GLeaderboardBtn, iTween.Hash("x", -3000, "time", 0.5f, "easeType", iTween.EaseType.easeOutBack, "delay", 2.9f));
        iTween.ScaleFrom(GLeaderboardBtn, iTween.Hash("x", 0, "y", 0, "time", 0.2f, "easeType", iTween.EaseType.easeOutBounce));
        iTween.MoveFrom(GAchievementBtn, iTween.Hash("x", -3000, "time", 0.5f, "easeType", iTween.EaseType.easeOutBack, "delay", 2.9f));
        iTween.ScaleFrom(GAchievementBtn, iTween.Hash("x", 0, "y", 0, "time", 0.2f, "easeType", iTween.EaseType.easeOutBounce));
        	

		// The looping pulses start at 3 s, with their own 1.5 s and 2 s delays added on top.
		Invoke("SetBlinker", 3);

	}

	public void MenuFbShare()
	{
	}

	
	/// <summary>
	/// Static, so the value is shared by every Menu and survives scene reloads; 1 means sound on, 0
	/// off.
	/// </summary>
	private static int _audiovol=1;
	public void SoundSpriteUpdate()
	{

        _audiovol = PlayerPrefs.GetInt("UltraRampAudioSet", 1);

		if (_audiovol == 0) {
			// AudioListener.volume is global, so this mutes all audio in the game, not only the
			// menu.
			AudioListener.volume = 0;
			audiotxt.text = "SOUND-OFF";
			sound.sprite=soundOFF;
		} else {
			AudioListener.volume = 1f;
			audiotxt.text = "SOUND-ON";
			sound.sprite=soundON;
		}
	}


    public void pack1click()
    {
        // pack1click to pack5click buy indices 2 to 6, the same indices OnShopClick reads for
        // price labels.
        Purchaser.Instance.BuyProductID(2);
    }   public void pack2click()
    {
        Purchaser.Instance.BuyProductID(3);
    }
    public void pack3click()
    {
        Purchaser.Instance.BuyProductID(4);
    }
    public void pack4click()
    {
        Purchaser.Instance.BuyProductID(5);
    }
    public void pack5click()
    {
        Purchaser.Instance.BuyProductID(6);
    }



	public void FreeCoinsClick()
	{

		AdsManager.Instance.ShowRewardedVideo(RewardType.Coins);
    }

	public void UpdateCash()
	{
		// Reads through GameManager, so it shows the balance after AddCash or DeductCash.
		storeCash.text = GameManager.GetAvailableCash().ToString();
    }

	public void GSignInClick()
	{
		PlayGameServicesHandler.Instance.PlayGamesButtonClick();
	}

	public void GLeaderBoardClick()
	{
		// When the player is not signed in, the tap starts sign-in rather than showing the board.
		if(PlayGameServicesHandler.Instance.IsSignedIn()){
			PlayGameServicesHandler.Instance.ShowLeaderBoard(null);
		}else{
			PlayGameServicesHandler.Instance.PlayGamesButtonClick();
		}
	}

	public void GAchievementnClick()
	{
        
		if(PlayGameServicesHandler.Instance.IsSignedIn()){
			PlayGameServicesHandler.Instance.ShowAcheivements();
		}else{
			PlayGameServicesHandler.Instance.PlayGamesButtonClick();
        }
	}

	public void CheckSignIn(bool isSignedIn)
	{
		// Exactly one of the two labels is shown at a time.
		SignInText.enabled = !isSignedIn;
		SignOutText.enabled = isSignedIn;
    }

    public void purchaseAllLevels()
    {
        Purchaser.Instance.BuyProductID(8);
    }

    public void unlockAllLevelsAndVehicles()
    {
		Purchaser.Instance.BuyProductID (9);
    }

}
