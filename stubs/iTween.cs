// Stand-in for iTween, the tweening library: no frames are drawn here, so MoveTo and ScaleTo set
// the values they are given at once, and MoveFrom, ScaleFrom and PunchScale leave the object as it
// is placed.
using System;
using System.Collections;
using UnityEngine;

public static class iTween
{
	public enum LoopType { loop }
	public enum EaseType { easeInOutBounce, easeOutBack, easeOutBounce, easeInOutExpo }

	public static Hashtable Hash ( params object[] args )
	{
		Hashtable table = new Hashtable ( );
		for ( int i = 0; i < args.Length; i += 2 ) {
			table[args[i]] = args[i + 1];
		}
		return table;
	}

	/// <summary>Sets the "x", "y" and "z" given; the local position with "islocal".</summary>
	public static void MoveTo ( GameObject target, Hashtable args )
	{
		if ( args["islocal"] is true ) {
			target.transform.localPosition = Set ( target.transform.localPosition, args );
		} else {
			target.transform.position = Set ( target.transform.position, args );
		}
	}

	public static void ScaleTo ( GameObject target, Hashtable args )
	{
		target.transform.localScale = Set ( target.transform.localScale, args );
	}

	public static void MoveFrom ( GameObject target, Hashtable args ) { }
	public static void ScaleFrom ( GameObject target, Hashtable args ) { }
	public static void PunchScale ( GameObject target, Hashtable args ) { }

	static Vector3 Set ( Vector3 v, Hashtable args )
	{
		if ( args.ContainsKey ( "x" ) ) v.x = Convert.ToSingle ( args["x"] );
		if ( args.ContainsKey ( "y" ) ) v.y = Convert.ToSingle ( args["y"] );
		if ( args.ContainsKey ( "z" ) ) v.z = Convert.ToSingle ( args["z"] );
		return v;
	}
}
