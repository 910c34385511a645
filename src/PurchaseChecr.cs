/*
 * Shows the unlock state of the vehicle named by the static vname. It switches between a lock
 * panel showing cost and video count, a drive button, and, for C2, a share button. It also buys
 * the vehicle with in-game cash.
 */
using UnityEngine;
using UnityEngine.UI;

public class PurchaseChecr : MonoBehaviour
{
    public GameObject drivebutton;
    public GameObject Lockset;
    public GameObject sharebtn;
    public Text vehiclecost;
    public Text videocount;
    public Text totalcash;

    /// <summary>
    /// Set by other scripts before this object is enabled; OnEnable and every CheckLock read it.
    /// </summary>
    public static string vname;


	public static PurchaseChecr obj;

	// Use this for initialization
	void Start ( )
	{

		obj = this;
	}

	private void OnEnable ( )
	{
		CheckLock ( );
	}

	void OnApplicationFocus ( )
	{
		Invoke ( "CheckLock", 0.5f );
	}

	public void CheckLock ( )
	{
		bool b = GameManager.IsVUnLocked ( vname );

		if ( b ) {
			Lockset.SetActive ( false );
			if ( vname == "C2" ) {
				// An unlocked C2 shows the share button until the SharedFB preference is nonzero.
				if ( PlayerPrefs.GetInt ( "SharedFB" ) == 0 ) {
					sharebtn.SetActive ( true );
					drivebutton.SetActive ( false );
				} else {
					drivebutton.SetActive ( true );
					sharebtn.SetActive ( false );
				}
			} else {
				sharebtn.SetActive ( false );
				drivebutton.SetActive ( true );
			}
		} else {
			sharebtn.SetActive ( false );
			Lockset.SetActive ( true );
			drivebutton.SetActive ( false );
			vehiclecost.text =   GameManager.GetCost ( vname ).ToString();
			videocount.text = GameManager.GetVideoCount( vname ).ToString();
		}
	}



	public void OnBuyClick()
	{
		// Cash equal to the cost is enough. The vehicle is unlocked before the cost is deducted,
		// and then the view is refreshed.
		if (GameManager.GetAvailableCash() >= GameManager.GetCost(vname))
		{
			GameManager.UnLockVehicle(vname);
			GameManager.DeductCash(GameManager.GetCost(vname));
			CheckLock();
		}
		else
		{
			AdsManager.Instance.ShowToast("Not Enough Cash!");
		}
	}

	public void OnWatchVidClick()
	{
        AdsManager.Instance.ShowRewardedVideo(RewardType.Unlock);
	}
}
