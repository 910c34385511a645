using System;
using UnityEngine;

/// <summary>
/// Offers the daily bonus once a calendar day, and the thank-you popup on the first launch ever.
/// Menu.ClaimButtonClick and Menu.ThankDownlaodClaimBtn pay them.
/// </summary>
public class DailyBonusManager : MonoBehaviour
{
	public static DailyBonusManager obj;

	public GameObject dailyBonusPopup;
	public GameObject ThanksDownloadPopup;
	public bool dailyBonusON;
	/// <summary>
	/// 1 on the first bonus or after a missed day, one more for each day in a row.
	/// </summary>
	public int day;

	void Awake ( )
	{
		obj = this;
		string today = DateTime.Today.ToString ( "yyyy-MM-dd" );
		string last = PlayerPrefs.GetString ( "DailyBonusDate" );
		if ( last == "" ) {
			ThanksDownloadPopup.SetActive ( true );
		}
		if ( last != today ) {
			day = last == DateTime.Today.AddDays ( -1 ).ToString ( "yyyy-MM-dd" ) ? PlayerPrefs.GetInt ( "DailyBonusDay" ) + 1 : 1;
			PlayerPrefs.SetString ( "DailyBonusDate", today );
			PlayerPrefs.SetInt ( "DailyBonusDay", day );
			dailyBonusON = true;
			dailyBonusPopup.SetActive ( true );
		}
	}
}
