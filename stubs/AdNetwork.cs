// Stand-in for the ad network's SDK: an interstitial is printed, and a rewarded video is printed
// and reported watched.
using System;
using UnityEngine;

public static class AdNetwork
{
	public static void ShowInterstitial ( string placement )
	{
		Debug.Log ( "interstitial shown: " + placement );
	}

	public static void ShowRewardedVideo ( Action onWatched )
	{
		Debug.Log ( "rewarded video watched" );
		onWatched ( );
	}
}
