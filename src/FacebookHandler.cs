using UnityEngine;

/// <summary>
/// Shares the game on Facebook; sharing unlocks the C2 drive button. Kept across scenes.
/// </summary>
public class FacebookHandler : MonoBehaviour
{
	public static FacebookHandler Instance;

	void Awake ( )
	{
		Instance = this;
		DontDestroyOnLoad ( gameObject );
	}

	public void Share ( )
	{
		FacebookShare.Share ( ( ) => {
			PlayerPrefs.SetInt ( "SharedFB", 1 );
			if ( PurchaseChecr.obj ) {
				PurchaseChecr.obj.CheckLock ( );
			}
		} );
	}
}
