/*
 * Runs one level's in-game UI and flow. Start resets per-level state, gets the level number from
 * the scene name and picks how much health each DecreaseHealth call removes. It then slides in the
 * upgrade page and may schedule a discount offer. During play, DecreaseHealth and Update open the
 * revive popup and freeze Time.timeScale once health runs out or LevelFailCollider.showRevive is
 * set, and Reviveclose turns that into a level fail. ShowLCPage shows the completion screen, banks
 * the level score as cash and records progress in PlayerPrefs. Its buttons go through OnNextClick
 * or OnRetryClick, which may first show a share or rate popup before MoveToGame loads the Menu
 * scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LevelComplete : MonoBehaviour
{
    public Sprite[] titleimages;
    public Image titleimage;
    public GameObject LCPage;
    public GameObject nxtbtns;
    public GameObject fullboard;
    public GameObject loading;
    public GameObject storepage;
    public GameObject shoppage;
    public GameObject lcCashbtn;
    public GameObject lcFreeCoinsbtn;
    public GameObject unlockAllVehicles;
    public GameObject AwesomeImage;

    public GameObject doubleRewardbtn;
    public GameObject cashBtn;
    public GameObject pausePage;
    public GameObject pausebtn;
    public GameObject VehicleUnlockopup;

    public GameObject HealthBar;
    public GameObject levelFailPopup;

    public GameObject fullHealthBar;

    public GameObject Revivepopup;
    public GameObject playerJoystick;

    //Upgrade Page
    public GameObject upgradepage;
    public GameObject upgradeopenclosebtn;
    public GameObject homeBtn;
    public GameObject upgradeFreeCoinsBtn;
    public GameObject pauseHomeBtn;
    public GameObject PauseMoreGamesBtn;
    public GameObject pauseResumeBtn;
    public GameObject pauseRetryBtn;
    public GameObject PlayAreaUnlockALlVehicles;
    public GameObject PlayAreaCashBtn;
    public GameObject pausePageClickImage;
    public Text bonuscash;
    public Text damagecash;
    public Text totalcash;
    public Text availablecash;
    public Text upgradePageTotalCash;

    public Text discountOldCostText;
    public Text discountNewCostText;
    public Text discountDescriptionText;
    public Text damage;
    /// <summary>
    /// True while the upgrade page sits at its open local x of 10; OpenAndCloseUpgradePage flips it
    /// and moves the page between 10 and 660.
    /// </summary>
    public bool upgradeOpened;

    public GameObject AnimCamera, characterCam, AnimChar, playerChar, presentClimbingCar;
    public GameObject DriveBtn, ExitBtn, DiscountPopup;
    public GameObject[] allcars;
    public bool showVehicleUnlockPopup;

    public Image screenshot;
    public GameObject sharepopup;
    public GameObject ratepopup;
    public Text sharetext;
    public Text ratetext;

    public Button doublereward;

    private int _damagepercentage;
    private int _damagecash;
    private float _damagebonus;

    public Text pack1amt;
    public Text pack2amt;
    public Text pack3amt;
    public Text pack4amt;
    public Text pack5amt;
    /// <summary>
    /// Stays -1 until SelectCar records the index of the car it activated.
    /// </summary>
    public int unlockedCarIndex = -1;

    /// <summary>
    /// Set in Start to the instance of the loaded level, so other scripts reach this controller
    /// through it.
    /// </summary>
    public static LevelComplete obj;
    public int earnedStuntCash = 800;

    private GameObject playcanvas;
    public GameObject bgmusic;
    /// <summary>
    /// Static and assigned outside this class; every use here checks it for null before hiding it.
    /// </summary>
    public static GameObject playercarsounds;

    private bool _isplayeed;
    public Sprite citythemeimg;
    public Sprite pandorathemeimg;
    /// <summary>
    /// Health as a fraction, reset to 1 in Start; the HealthBar's x scale is tweened to follow it.
    /// </summary>
    public float currentHealth;
    /// <summary>
    /// Chosen per level by HealthValueForEachLevel; it keeps its serialized value when the level
    /// number has no case there.
    /// </summary>
    public float decreaseHealthValue;

    /// <summary>
    /// Set by Reviveclose; once true, neither Update nor DecreaseHealth opens the revive popup
    /// again.
    /// </summary>
    public bool levelFailed;
    public Animator MyAnim;
    public bool EnteringCarAnimCompleted;

    public static int levelcash = 0;
    public Vector3 animCharPos;
    public Quaternion animCharRot;
    public bool AnimCameraOn;
    /// <summary>
    /// Star rating from the last DecreaseHealth call: 3 at 70% health or more, 2 from 50% up to
    /// 70%, and 1 below that. It is static, so a scene load does not reset it.
    /// </summary>
    public static int StarsValue;
    /// <summary>
    /// Static handle to doubleRewardbtn, assigned at the end of Start.
    /// </summary>
    public static GameObject DblRewardX2;

    /// <summary>
    /// An instance field, so it starts from its serialized value on every scene load. With the
    /// default 2, Start raises it to 3, which passes the % 3 test.
    /// </summary>
    public int discountCount = 2;

    void Awake()
    {
        // showRevive is static and survives scene loads, so it is cleared here before the first
        // Update can read a value left over from the previous play.
        LevelFailCollider.showRevive = false;
        levelFailed = false;
    }
    void Start()
    {
        EnteringCarAnimCompleted = false;
        GameManager.LevelScore = 0;
        // LevelScore is zeroed first, so the level starts from no earned score while this label
        // shows the cash already banked.
        upgradePageTotalCash.text = GameManager.GetAvailableCash().ToString();
        if (fullHealthBar.activeInHierarchy)
        {
            fullHealthBar.SetActive(false);
        }

        if (!homeBtn.activeInHierarchy)
        {

            homeBtn.SetActive(true);
        }
        if (!PlayAreaUnlockALlVehicles.activeInHierarchy)
        {
            PlayAreaUnlockALlVehicles.SetActive(true);
        }

        if (!PlayAreaCashBtn.activeInHierarchy)
        {
            PlayAreaCashBtn.SetActive(true);
        }

        unlockAllVehicles.SetActive(false);
        // Full health; DecreaseHealth lowers it from here.
        currentHealth = 1;
        LCPage.SetActive(false);
        obj = this;
        // GameObject.Find returns null when no object has that name; bgmusic is used later without
        // a check.
        playcanvas = GameObject.Find("RCCCanvas");
        bgmusic = GameObject.Find("BGMusic");
        
        Menu.loadedlevelname = Application.loadedLevelName;
        // The loading overlay stays up for one second of scaled time after the scene starts.
        Invoke("LoadingFalse", 1);

        // Time.timeScale is global and persists across scene loads, so a level entered from a
        // paused state would otherwise start frozen.
        if (Time.timeScale == 0)
        {
            Time.timeScale = 1;
        }
        if (RCC_EnterExitCar.obj != null)
        {
            RCC_EnterExitCar.obj.alreadyLevelFailShown = false;
        }

        // The upgrade page slides in after 1 s, and its toggle button starts its looping punch
        // after 3 s.
        Invoke("ShowUpgrade", 1f);
        Invoke("AnimBtn", 3f);

        // The level number must be set before HealthValueForEachLevel, which reads
        // GameManager.currentLevel.
        GameManager.currentLevel = GetCurrentLevelNumber();
        HealthValueForEachLevel();

        discountCount = discountCount + 1;
        // The offer is scheduled only when an AdsManager exists, discounts are on, the counter is
        // a multiple of 3 and not every car is unlocked yet.
        if (AdsManager.Instance != null && AdsManager.Instance.isDiscountOn && discountCount % 3 == 0 && !GameManager.IsAllCarsUnlocked)
        {
            Invoke("ShowDiscount", 1.5f);
        }
        DblRewardX2 = doubleRewardbtn;
    }
    
    
    #region Discount Monetisaztion method:
    /// <summary>
    /// Opens the discount popup. It shows the saved price strings for product 1 as the old cost and
    /// product 7 as the new cost, falling back to "BUY" when no price is stored. These are the same
    /// indices that Onunlockallclick and DiscountBuyClick buy.
    /// </summary>
    public void ShowDiscount()
    {
        DiscountPopup.SetActive(true);
        discountOldCostText.text = PlayerPrefs.GetString(AdsManager.Instance.productIds[1].id, "BUY");
        discountNewCostText.text = PlayerPrefs.GetString(AdsManager.Instance.productIds[7].id, "BUY");
        discountDescriptionText.text = AdsManager.Instance.discountDescription;
    }
    #endregion
    /// <summary>
    /// this is method for animation 
    /// </summary>
    private void AnimBtn()
    {
        // Loops a punch-scale on the upgrade toggle button, with each cycle delayed by 1.5 s, so
        // it keeps drawing attention.
        iTween.PunchScale(upgradeopenclosebtn, iTween.Hash("x", 0.35f, "y", 0.35f, "looptype", iTween.LoopType.loop, "delay", 1.5f, "time", 2));
    }
    void Update()
    {
        // While the player is out of the car, the lock check runs every frame.
        if (!RCC_EnterExitCar.obj.isPlayerIn)
        {
            PurchaseChecr.obj.CheckLock();
        }
        // Both guards make the popup open once: it is skipped while already showing or after
        // Reviveclose has marked the level failed.
        if (LevelFailCollider.showRevive && !Revivepopup.activeInHierarchy && !levelFailed)
        {
            // Freezes the game behind the popup; Reviveclose sets the time scale back to 1.
            Time.timeScale = 0;
            Revivepopup.SetActive(true);
            Debug.Log("Reviewo");
            if (LevelComplete.playercarsounds != null)
            {
                playercarsounds.SetActive(false);
            }
            bgmusic.SetActive(false);
        }
    }

    /// <summary>
    /// This Method will shows character enters inti Car Animation
    /// </summary>
    public void showEnterAnim()
    {
        // Places the animated character at the stored animCharPos and sets the camera 5 units
        // toward -x and 3 units up from it. For a position of (10, 0, 0), the camera lands at (5,
        // 3, 0).
        AnimCameraOn = true;
        AnimCamera.SetActive(true);
        AnimChar.transform.position = animCharPos;
        AnimCamera.transform.position = AnimChar.transform.position - new Vector3(5, -3, 0);
        RVehicleStarter.obj.character.SetActive(false);
        AnimChar.SetActive(true);
        RCC_EnterExitPlayer.obj.StartDriveBtn.SetActive(false);
    }

    /// <summary>
    /// Opens the upgrade page to local x 10 and sets upgradeOpened, so the next toggle closes it.
    /// </summary>
    public void ShowUpgrade()
    {
        if (!upgradeopenclosebtn.activeInHierarchy)
        {
            upgradeopenclosebtn.SetActive(true);
        }

        iTween.MoveTo(upgradepage, iTween.Hash("x", 10, "time", 1f, "islocal", true));
        upgradeOpened = true;
    }
  

    #region Monetization method
    /// <summary>
    /// Reads the persisted completion count from the "StuntUltraCOunt" key and writes 0 when the
    /// key is missing. A first call returns 0 either way.
    /// </summary>
    public int GetLCCount()
    {
        int count = PlayerPrefs.GetInt("StuntUltraCOunt", 0);
        if (!PlayerPrefs.HasKey("StuntUltraCOunt"))
        {
            PlayerPrefs.SetInt("StuntUltraCOunt", 0);
        }

        return count;
    }

    /// <summary>
    /// Called once per ShowLCPage, so the stored count grows by one for each completed level.
    /// </summary>
    public void SetCountInc()
    {
        PlayerPrefs.SetInt("StuntUltraCOunt", GetLCCount() + 1);
    }

    public void SetScreenShot(Sprite spr)
    {
        screenshot.sprite = spr;
    }
    #endregion
    /// <summary>
    /// Closes the pause page and restores the time scale before leaving, because a frozen time
    /// scale would carry into the Menu scene.
    /// </summary>
    public void OnHomeClick()
    {

        if (pausePage.activeInHierarchy)
        {
            pausePage.SetActive(false);
        }
        if (Time.timeScale == 0)
        {
            Time.timeScale = 1;
        }
        ResetVars();
        RVehicleStarter.obj.mobilecontrols.SetActive(false);
        loading.SetActive(true);
        // Menu reads game_state to decide which screen to open.
        GameManager.game_state = Game_State_v.Menu.ToString();
        SceneManager.LoadScene("Menu");
    }

    public void LoadingFalse()
    {
        loading.SetActive(false);
    }

    #region Monetization method
    /// <summary>
    /// Each rate or share popup button ends in RateNShareCLose, which closes both popups and
    /// continues to MoveToGame.
    /// </summary>
    public void OnShareClickOnPopup()
    {
        FacebookHandler.Instance.Share();
        RateNShareCLose();
    }

    public void OnRateClickOnPopup()
    {
        AdsManager.Instance.RateGame();
        RateNShareCLose();
    }

    public void RateNShareCLose()
    {
        ratepopup.SetActive(false);
        sharepopup.SetActive(false);
        MoveToGame();
    }

    public void ShowSharePopup()
    {
        sharetext.text = "Love High Speed Bridge Jump...Please Share";
        sharepopup.SetActive(true);
    }
    /// <summary>
    /// Restores the time scale before reloading, because the fail popup is reached while the game
    /// may be frozen.
    /// </summary>
    public void LevelFailRetryBtn()
    {
        Time.timeScale = 1;
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }

    public void ShowRatePoup()
    {
        ratetext.text = "Love High Speed Bridge Jump... Plase Rate us.";
        ratepopup.SetActive(true);
    }
    #endregion
    /// <summary>
    /// Lowers health by the level's step and sets the star rating from the result. At level 3 the
    /// step is 0.07: one call leaves 0.93 (93%, 3 stars), five leave 0.65 (2 stars) and eight leave
    /// 0.44 (1 star). Once currentHealth is negative, no further step is taken.
    /// </summary>
    public void DecreaseHealth()
    {
        if (currentHealth >= 0)
        {
            currentHealth = currentHealth - decreaseHealthValue;
            float hel = currentHealth * 100;
            if (hel>=70)
            {
                StarsValue = 3;
            }
            else if(hel>=50 && hel < 70)
            {
                StarsValue = 2;
            }
            else
            {
                StarsValue = 1;
            }
            Debug.Log(hel);
            // The bar's scale follows over 2 s, so it lags behind currentHealth.
            iTween.ScaleTo(HealthBar, iTween.Hash("x", currentHealth, "time", 2f));
        }
        // This checks the bar's current scale, which may still be mid-tween, not currentHealth.
        // The revive popup opens on a call made after the bar has reached zero or below.
        if (HealthBar.transform.localScale.x <= 0)
        {
            if (!Revivepopup.activeInHierarchy && !levelFailed)
            {
                Time.timeScale = 0;
                Revivepopup.SetActive(true);
                if (LevelComplete.playercarsounds != null)
                {
                    playercarsounds.SetActive(false);
                }
                bgmusic.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Swaps the play-area buttons for the completion page, hides the mobile controls and asks
    /// AdsManager to show its level-complete ad after its delay.
    /// </summary>
    public void ShowLCPage()
    {
        fullHealthBar.SetActive(false);
        homeBtn.SetActive(false);
        unlockAllVehicles.SetActive(true);
        if (PlayAreaUnlockALlVehicles.activeInHierarchy)
        {
            PlayAreaUnlockALlVehicles.SetActive(false);
        }

        if (PlayAreaCashBtn.activeInHierarchy)
        {
            PlayAreaCashBtn.SetActive(false);
        }
        _isplayeed = false;
        LCPage.SetActive(true);
        RVehicleStarter.obj.mobilecontrols.SetActive(false);

        if (AdsManager.Instance != null)
        {
            AdsManager.Instance.SetStatusWithDelay(ReachedPage.LevelComplete, AdsManager.Instance.levelCompleteAdDelay, LvlStrarplayerPrfs._myscript_V.presentLevel);
        }

        // The MoveFrom and ScaleFrom calls animate each element from an offset or zero scale back
        // to its placed position, staggered by their delays.
        iTween.MoveFrom(AwesomeImage, iTween.Hash("y", 500, "time", 0.85f, "delay", 0.25f, "islocal", true, "easetype", iTween.EaseType.easeInOutExpo));
        iTween.ScaleFrom(doubleRewardbtn, iTween.Hash("x", 0, "y", 0, "z", 0, "time", 1.1f, "delay", 0.5f, "easetype", iTween.EaseType.easeInOutExpo));
        iTween.MoveFrom(cashBtn, iTween.Hash("x", 1000, "time", 1.1f, "delay", 0.5f, "islocal", true, "easetype", iTween.EaseType.easeInOutExpo));
        iTween.ScaleFrom(nxtbtns.transform.GetChild(0).gameObject, iTween.Hash("x", 0, "y", 0, "z", 0, "time", 1.1f, "delay", 1f, "easetype", iTween.EaseType.easeInOutExpo));
        iTween.MoveFrom(nxtbtns.transform.GetChild(2).gameObject, iTween.Hash("x", -700, "time", 1.1f, "delay", 0.5f, "islocal", true, "easetype", iTween.EaseType.easeInOutExpo));
        iTween.MoveFrom(lcFreeCoinsbtn, iTween.Hash("x", 1500, "time", 1.1f, "delay", 0.5f, "islocal", true, "easetype", iTween.EaseType.easeInOutExpo));
        iTween.MoveFrom(unlockAllVehicles, iTween.Hash("y", -500, "time", 0.85f, "delay", 0.25f, "islocal", true, "easetype", iTween.EaseType.easeInOutExpo));

        // Banks the score earned this level before totalcash is drawn, so the shown total already
        // includes it.
        GameManager.AddCash(GameManager.LevelScore);
        bonuscash.text = "" + GameManager.LevelScore;
        totalcash.text = "" + GameManager.GetAvailableCash();
        // Punches the unlock-all button every 2 s, starting 1 s after the page opens.
        InvokeRepeating("AnimateUnlockAllVehicles", 1f, 2f);
        bgmusic.SetActive(false);
        if (LevelComplete.playercarsounds != null)
        {
            playercarsounds.SetActive(false);
        }
        SetCountInc();
        // Stores the level after this one as the highest reached, and only raises it. Finishing
        // level 3 with 2 stored writes 4, while a stored 6 stays 6.
        if (PlayerPrefs.GetInt("HighestLevel") < GameManager.currentLevel + 1)
        {
            PlayerPrefs.SetInt("HighestLevel", GameManager.currentLevel + 1);
        }
    }

    /// <summary>
    /// Refreshes both cash labels half a second after the app gains or loses focus.
    /// </summary>
    void OnApplicationFocus()
    {
        Invoke("UpdateCash", 0.5f);
    }
    public void UpdateCash()
    {
        totalcash.text = GameManager.GetAvailableCash().ToString();
        upgradePageTotalCash.text = GameManager.GetAvailableCash().ToString();
    }

    IEnumerator AssignDamage()
    {
        yield return new WaitForSeconds(1f);
        for (int index = 0; index <= _damagepercentage; index++)
        {
            yield return new WaitForSeconds(0.01f);
            damage.text = string.Format("{0:00}", index) + "%";
        }
    }

    IEnumerator ShowLCButtons()
    {
        yield return new WaitForSeconds(0.5f);
        damagecash.text = string.Format("{0:00}", _damagecash);
        yield return new WaitForSeconds(0.5f);
        bonuscash.text = string.Format("{0:00}", _damagebonus);
        yield return new WaitForSeconds(0.5f);
        totalcash.text = GameManager.GetAvailableCash().ToString();
        yield return new WaitForSeconds(0.5f);
        iTween.ScaleTo(nxtbtns, iTween.Hash("x", 1, "time", 0.5f, "easeType", iTween.EaseType.easeOutBounce));
    }

    /// <summary>
    /// Clears the static stunt flag so the next scene starts with stunts not started.
    /// </summary>
    private void ResetVars()
    {
        EnterStartStunts.startedstunts = false;
    }

    #region Monetisation
    /// <summary>
    /// Scans the configured share levels against the level just played. At each index the share
    /// match is tested before the rate match, and the first hit opens that popup after 3 s. The
    /// popup's buttons then move on through RateNShareCLose. Rate levels are only checked at
    /// indices below shareLevels.Count. With no hit, the vehicle unlock popup or level selection
    /// follows.
    /// </summary>
    public void OnNextClick()
    {
        int count = GetLCCount();
        bool state = false;
        if (AdsManager.Instance != null)
        {
            for (int index = 0; index < AdsManager.Instance.shareLevels.Count; index++)
            {
                if (AdsManager.Instance.shareLevels[index] == LvlStrarplayerPrfs._myscript_V.presentLevel)
                {
                    Invoke("ShowSharePopup", 3f);
                    state = true;
                    break;
                }
                else if (AdsManager.Instance.rateLevels[index] == LvlStrarplayerPrfs._myscript_V.presentLevel && !AdsManager.Instance.IsRated)
                {
                    Invoke("ShowRatePoup", 3f);
                    state = true;
                    break;
                }
            }

        }
        if (!state)
        {
            if (showVehicleUnlockPopup)
            {
                VehicleUnlockopup.SetActive(true);
            }
            else
            {
                MoveToGame();
            }
        }
    }
    /// <summary>
    /// Clears the flag and stores 2 under "VehicleUnlockPopup" before moving on to level selection.
    /// </summary>
    public void vehicleUnlockGOBtn()
    {
        showVehicleUnlockPopup = false;
        PlayerPrefs.SetInt("VehicleUnlockPopup", 2);
        MoveToGame();
    }

    /// <summary>
    /// Works like OnNextClick but matches the persisted completion count rather than the present
    /// level and waits 0.5 s. With no match, it also goes to level selection instead of reloading
    /// the level.
    /// </summary>
    public void OnRetryClick()
    {
        int count = GetLCCount();
        bool state = false;
        if (AdsManager.Instance != null)
        {
            for (int index = 0; index < AdsManager.Instance.shareLevels.Count; index++)
            {
                if (AdsManager.Instance.shareLevels[index] == count)
                {
                    Invoke("ShowSharePopup", 0.5f);
                    state = true;
                    break;
                }
                else if (AdsManager.Instance.rateLevels[index] == count && !AdsManager.Instance.IsRated)
                {
                    Invoke("ShowRatePoup", 0.5f);
                    state = true;
                    break;
                }
            }

        }
        if (!state)
        {
            MoveToGame();
        }
    }

    /// <summary>
    /// Clears the replay flag and the stunt flag, then loads the Menu scene in its level selection
    /// state.
    /// </summary>
    private void MoveToGame()
    {
        GameManager.replay = false;
        ResetVars();
        CheckCurrentLevel();
    }

    public void CheckCurrentLevel()
    {
        GameManager.game_state = Game_State_v.LevelSelection.ToString();
        SceneManager.LoadScene("Menu");
    }

    public void ShowMoreGames()
    {
        if (AdsManager.Instance != null)
        {
            AdsManager.Instance.ShowMoreGames();
        }
    }

    /// <summary>
    /// Marks the double reward as played even when no AdsManager exists; ShowLCPage resets the
    /// mark.
    /// </summary>
    public void Reward2X()
    {
        if (AdsManager.Instance != null)
        {
            AdsManager.Instance.ShowRewardedVideo(RewardType.DoubleReward);
        }

        _isplayeed = true;
    }

    public void FreeCashClick()
    {
        if (AdsManager.Instance != null)
        {
            AdsManager.Instance.ShowRewardedVideo(RewardType.Coins);
        }
    }

    public void OnShareClick()
    {
        if (AdsManager.Instance != null)
        {
            FacebookHandler.Instance.Share();
        }
    }

    public void OnCashClick()
    {
        ShowShopPage();
    }

    #region IAP METhod
    /// <summary>
    /// Closing the store also closes the shop page.
    /// </summary>
    public void OnStoreClose()
    {
        storepage.SetActive(false);
        CloseShopPage();
    }

    /// <summary>
    /// Product indices match the PlayerPrefs price keys: packs 1 to 5 are products 2 to 6, as
    /// labelled in ShowShopPage, unlock-all is 1 and the discount is 7.
    /// </summary>
    public void NoAdsClick()
    {
        if (AdsManager.Instance != null)
        {
            Purchaser.Instance.BuyProductID(0);
        }
    }

    public void Onunlockallclick()
    {
        Purchaser.Instance.BuyProductID(1);
    }

    public void BuyPack1()
    {
        Purchaser.Instance.BuyProductID(2);
    }

    public void BuyPack2()
    {
        Purchaser.Instance.BuyProductID(3);
    }

    public void BuyPack3()
    {
        Purchaser.Instance.BuyProductID(4);
    }

    public void BuyPack4()
    {
        Purchaser.Instance.BuyProductID(5);
    }

    public void BuyPack5()
    {
        Purchaser.Instance.BuyProductID(6);
    }

    public void CloseShopPage()
    {
        shoppage.SetActive(false);
    }

    /// <summary>
    /// Each label shows the price string saved under that product's id, or "BUY" when none is
    /// stored.
    /// </summary>
    public void ShowShopPage()
    {
        shoppage.SetActive(true);

        pack1amt.text = PlayerPrefs.GetString(AdsManager.Instance.productIds[2].id, "BUY");
        pack2amt.text = PlayerPrefs.GetString(AdsManager.Instance.productIds[3].id, "BUY");
        pack3amt.text = PlayerPrefs.GetString(AdsManager.Instance.productIds[4].id, "BUY");
        pack4amt.text = PlayerPrefs.GetString(AdsManager.Instance.productIds[5].id, "BUY");
        pack5amt.text = PlayerPrefs.GetString(AdsManager.Instance.productIds[6].id, "BUY");

    }
    #endregion

    public void OnTweeterShareClick()
    {
    }

    public void OnWhatsappShareClick()
    {
    }
    #endregion

    public void AnimateUnlockAllVehicles()
    {
        iTween.PunchScale(unlockAllVehicles, iTween.Hash("X", 0.5f, "y", 0.5f, "time", 0.5f));
    }

    #region PauseMenu

    /// <summary>
    /// Opening the pause page delays the freeze by 1.5 s of scaled time. PausePageAnim's last
    /// button tween ends at 1.2 s (0.8 delay plus 0.4 time), so the buttons are in place before
    /// time stops. Closing from here unfreezes at once.
    /// </summary>
    public void OnPauseClick()
    {
        fullHealthBar.SetActive(false);
        if (!pausePage.activeInHierarchy)
        {
            
            pausePage.SetActive(true);
            pausePageClickImage.SetActive(true);
            PausePageAnim();
            Invoke("TimeScaleOff", 1.5f);
        }
        else
        {
            
            pausePage.SetActive(false);
            Time.timeScale = 1;
        }
    }

    /// <summary>
    /// Hides the click image at the moment of freezing.
    /// </summary>
    public void TimeScaleOff()
    {
        pausePageClickImage.SetActive(false);
        Time.timeScale = 0;
    }

    /// <summary>
    /// Also brings back the full health bar that OnPauseClick hid.
    /// </summary>
    public void pauseClose()
    {
        Time.timeScale = 1;
        pausePage.SetActive(false);
        fullHealthBar.SetActive(true);     
    }


    /// <summary>
    /// Slides each pause button in from x -1000, 0.2 s apart.
    /// </summary>
    public void PausePageAnim()
    {
        iTween.MoveFrom(pauseResumeBtn, iTween.Hash("x", -1000, "delay", 0.2f, "time", 0.4f, "islocal", true));
        iTween.MoveFrom(pauseRetryBtn, iTween.Hash("x", -1000, "delay", 0.4f, "time", 0.4f, "islocal", true));
        iTween.MoveFrom(PauseMoreGamesBtn, iTween.Hash("x", -1000, "delay", 0.6f, "time", 0.4f, "islocal", true));
        iTween.MoveFrom(pauseHomeBtn, iTween.Hash("x", -1000, "delay", 0.8f, "time", 0.4f, "islocal", true));
    }

    public void pauseHome()
    {
        GameManager.game_state = Game_State_v.Menu.ToString();
        SceneManager.LoadScene("Menu");
        Time.timeScale = 1;
    }

    public void PlayAreaHomeBtnClick()
    {
        GameManager.game_state = Game_State_v.Menu.ToString();
        SceneManager.LoadScene("Menu");
    }
    public void pauseRetry()
    {
        Time.timeScale = 1;
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }

    public void pausemoregames()
    {
        AdsManager.Instance.ShowMoreGames();
    }
    #endregion

    public void Reviveclose()
    {
        Time.timeScale = 1;
        fullHealthBar.SetActive(false);
        levelFailed = true;
        LevelFailCollider.showRevive = false;
        levelFailPopup.SetActive(true);
        Revivepopup.SetActive(false);
        if (AdsManager.Instance != null)
        {
            AdsManager.Instance.SetStatusWithDelay(ReachedPage.LevelFail, AdsManager.Instance.levelFailAdDelay, LvlStrarplayerPrfs._myscript_V.presentLevel);
        }
    }

    public void ReviveWatch()
    {
        AdsManager.Instance.ShowRewardedVideo(RewardType.WatchToResume);
    }

    /// <summary>
    /// Activates only the chosen car. carId must be a valid index into allcars.
    /// </summary>
    public void SelectCar(int carId)
    {
        for (int i = 0; i < allcars.Length; i++)
        {
            allcars[i].SetActive(false);
        }
        unlockedCarIndex = carId;
        allcars[carId].SetActive(true);
    }

    /// <summary>
    /// Toggles the upgrade page between local x 10 (open) and 660 (closed), with a 1 s tween each
    /// way.
    /// </summary>
    public void OpenAndCloseUpgradePage()
    {
        if (upgradeOpened)
        {
            upgradeOpened = false;
            iTween.MoveTo(upgradepage, iTween.Hash("x", 660, "time", 1f, "islocal", true));
        }
        else
        {
            upgradeOpened = true;
            iTween.MoveTo(upgradepage, iTween.Hash("x", 10, "time", 1f, "islocal", true));
        }
    }

    /// <summary>
    /// Maps a scene named "Level" followed by a number to that number. "Level3" gives 3, while a
    /// scene whose number is above GameManager.totalLevels, or any other name, gives 0.
    /// </summary>
    public int GetCurrentLevelNumber()
    {
        int number = 0;
        for (int index = 0; index < GameManager.totalLevels; index++)
        {
            if (SceneManager.GetActiveScene().name == "Level" + (index + 1))
            {
                number = index + 1;
            }
        }
        return number;
    }

    #region enter exit car

    /// <summary>
    /// Hides the enter-car animation rig, then runs AfterEnteringAnim through Invoke, which defers
    /// it to a later frame.
    /// </summary>
    public void DriveBtnClick()
    {
        EnteringCarAnimCompleted = true;
        DriveBtn.SetActive(false);
        ExitBtn.SetActive(false);
        AnimChar.SetActive(false);
        AnimCamera.SetActive(false);
        Invoke("OnItDelay", 0.0001f);
    }
    public void OnItDelay()
    {
        RCC_EnterExitPlayer.obj.AfterEnteringAnim();
    }

    public void ExitBtnClick()
    {
        DriveBtn.SetActive(false);
        ExitBtn.SetActive(false);
        // The "Exit" trigger starts the exit animation on MyAnim.
        MyAnim.SetTrigger("Exit");
    }
    #endregion
    #region FuelingCar
    /// <summary>
    /// Sets the health step per level, rising from 0.05 at level 1 to 0.12 at levels 7 and 8. Any
    /// other level number leaves the serialized value in place.
    /// </summary>
    public void HealthValueForEachLevel()
    {
        if (GameManager.currentLevel==1)
        {
            decreaseHealthValue = 0.05f;
        }
        else if(GameManager.currentLevel == 2)
        {
            decreaseHealthValue = 0.06f;
        }
        else if (GameManager.currentLevel == 3)
        {
            decreaseHealthValue = 0.07f;
        }
        else if (GameManager.currentLevel == 4)
        {
            decreaseHealthValue = 0.08f;
        }
        else if (GameManager.currentLevel == 5)
        {
            decreaseHealthValue = 0.09f;
        }
        else if (GameManager.currentLevel == 6)
        {
            decreaseHealthValue = 0.1f;
        }
        else if (GameManager.currentLevel == 7)
        {
            decreaseHealthValue = 0.12f;
        }
        else if (GameManager.currentLevel == 8)
        {
            decreaseHealthValue = 0.12f;
        }
    }
    #endregion
    #region Monetization method
    /// <summary>
    /// Starts the purchase of product 7 and closes the popup without waiting for the result.
    /// </summary>
    public void DiscountBuyClick()
    {
        Purchaser.Instance.BuyProductID(7);
        DiscountcloseClick();
    }
    public void DiscountcloseClick()
    {
        DiscountPopup.SetActive(false);
    }
    #endregion
}
