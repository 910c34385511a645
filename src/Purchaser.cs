/*
 * Buys the product at an index of AdsManager.Instance.productIds from the app store. A paid answer
 * is granted in Grant; an unpaid one only shows a failure toast. Grant can set the no-ads flag,
 * unlock every vehicle, add coin-pack cash or raise HighestLevel to all levels. It then refreshes
 * the cash labels and the vehicle lock.
 */
using UnityEngine;

/// <summary>
/// Buys AdsManager's products from the app store and grants them. Kept across scenes.
/// </summary>
public class Purchaser : MonoBehaviour
{
	public static Purchaser Instance;

	/// <summary>
	/// Cash for coin packs 1 to 5, products 2 to 6.
	/// </summary>
	public int[] packCash = { 1000, 2500, 5000, 10000, 25000 };

	void Awake ( )
	{
		Instance = this;
		DontDestroyOnLoad ( gameObject );
	}

	public void BuyProductID ( int index )
	{
		AppStore.Buy ( AdsManager.Instance.productIds[index].id, paid => {
			if ( paid ) {
				Grant ( index );
			} else {
				AdsManager.Instance.ShowToast ( "Purchase Failed!" );
			}
		} );
	}

	void Grant ( int index )
	{
		if ( index == 0 ) {
			PlayerPrefs.SetInt ( "NoAds", 1 );
		}
		if ( index == 1 || index == 7 || index == 9 ) {
			GameManager.IsAllCarsUnlocked = true;
		}
		if ( index >= 2 && index <= 6 ) {
			// Index 4, coin pack 3, adds packCash[2], which is 5000.
			GameManager.AddCash ( packCash[index - 2] );
		}
		if ( index == 8 || index == 9 ) {
			PlayerPrefs.SetInt ( "HighestLevel", GameManager.totalLevels );
			if ( Menu.obj ) {
				Menu.UnlockAllLevelsmenu_static.SetActive ( false );
				Menu.UnlockAllLevelsStore_static.SetActive ( false );
				if ( index == 9 ) {
					Menu.UnlockAllLevels_Vhisles_Static.SetActive ( false );
				}
			}
		}
		AdsManager.Instance.UpdateCash ( );
		if ( PurchaseChecr.obj ) {
			PurchaseChecr.obj.CheckLock ( );
		}
	}
}
