// Stand-in for the app store's billing: every purchase is answered unpaid. Only a test's own call
// may set paying (it is internal, seen by the tests alone).
using System;
using UnityEngine;

public static class AppStore
{
	internal static bool paying;

	public static void Buy ( string productId, Action<bool> onResult )
	{
		Debug.Log ( "app store: " + productId + ( paying ? " paid" : " unpaid" ) );
		onResult ( paying );
	}
}
