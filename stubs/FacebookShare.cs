// Stand-in for Facebook sharing: the post is printed and reported shared.
using System;
using UnityEngine;

public static class FacebookShare
{
	public static void Share ( Action onShared )
	{
		Debug.Log ( "shared on Facebook" );
		onShared ( );
	}
}
