using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Interstitials, rewarded videos, the product ids and the rate and more-games links. Kept across
/// scenes.
/// </summary>
public class AdsManager : MonoBehaviour
{
	[Serializable]
	public class Product
	{
		public string id;
	}

	public static AdsManager Instance;

	/// <summary>
	/// 0 no ads, 1 unlock all vehicles, 2 to 6 coin packs 1 to 5, 7 the discounted unlock-all,
	/// 8 unlock all levels, 9 unlock all levels and vehicles.
	/// </summary>
	public List<Product> productIds = new List<Product> {
		new Product { id = "noads" },
		new Product { id = "unlockallvehicles" },
		new Product { id = "coinpack1" },
		new Product { id = "coinpack2" },
		new Product { id = "coinpack3" },
		new Product { id = "coinpack4" },
		new Product { id = "coinpack5" },
		new Product { id = "unlockallvehiclesdiscount" },
		new Product { id = "unlockalllevels" },
		new Product { id = "unlockalllevelsvehicles" }
	};

	/// <summary>
	/// LevelComplete.OnNextClick indexes rateLevels over shareLevels' length, so it is at least as
	/// long.
	/// </summary>
	public List<int> shareLevels = new List<int> { 2 };
	public List<int> rateLevels = new List<int> { 3 };
	public bool isDiscountOn = true;
	public string discountDescription = "All vehicles at a discount, today only!";
	public float levelCompleteAdDelay = 1;
	public float levelFailAdDelay = 1;
	public string rateURL = "market://details?id=com.company.stunts";
	public string moreGamesURL = "market://search?q=pub:Company";

	void Awake ( )
	{
		Instance = this;
		DontDestroyOnLoad ( gameObject );
	}

	public bool IsRated
	{
		get { return PlayerPrefs.GetString ( "RatedAlready" ) == "Done"; }
	}

	public void RateGame ( )
	{
		Application.OpenURL ( rateURL );
		PlayerPrefs.SetString ( "RatedAlready", "Done" );
	}

	public void ShowMoreGames ( )
	{
		Application.OpenURL ( moreGamesURL );
	}

	/// <summary>
	/// Debug.Log stands in for the phone's toast.
	/// </summary>
	public void ShowToast ( string message )
	{
		Debug.Log ( message );
	}

	/// <summary>
	/// An interstitial after delay seconds of game time, unless no-ads was bought.
	/// </summary>
	public void SetStatusWithDelay ( ReachedPage page, float delay, int level = 0 )
	{
		StartCoroutine ( ShowInterstitial ( page, delay ) );
	}

	IEnumerator ShowInterstitial ( ReachedPage page, float delay )
	{
		yield return new WaitForSeconds ( delay );
		if ( PlayerPrefs.GetInt ( "NoAds" ) == 0 ) {
			AdNetwork.ShowInterstitial ( page.ToString ( ) );
		}
	}

	public void ShowRewardedVideo ( RewardType type )
	{
		AdNetwork.ShowRewardedVideo ( ( ) => Rewarded ( type ) );
	}

	void Rewarded ( RewardType type )
	{
		switch ( type ) {
			case RewardType.Coins:
				GameManager.AddCash ( 200 );
				UpdateCash ( );
				break;
			case RewardType.Unlock:
				GameManager.VideoWatched ( PurchaseChecr.vname );
				PurchaseChecr.obj.CheckLock ( );
				break;
			case RewardType.DoubleReward:
				GameManager.AddCash ( GameManager.LevelScore );
				LevelComplete.DblRewardX2.SetActive ( false );
				UpdateCash ( );
				break;
			case RewardType.WatchToResume:
				LevelComplete level = LevelComplete.obj;
				level.Revivepopup.SetActive ( false );
				Time.timeScale = 1;
				LevelFailCollider.showRevive = false;
				level.currentHealth = 1;
				iTween.ScaleTo ( level.HealthBar, iTween.Hash ( "x", 1, "time", 2f ) );
				level.bgmusic.SetActive ( true );
				if ( LevelComplete.playercarsounds != null ) {
					LevelComplete.playercarsounds.SetActive ( true );
				}
				checkCollision.Instance.transform.position = checkCollision.Instance.currentCarPosition;
				break;
		}
	}

	/// <summary>
	/// Refreshes the cash labels of an open Menu or LevelComplete.
	/// </summary>
	public void UpdateCash ( )
	{
		if ( Menu.obj ) {
			Menu.obj.UpdateCash ( );
		}
		if ( LevelComplete.obj ) {
			LevelComplete.obj.UpdateCash ( );
		}
	}
}
