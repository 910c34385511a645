using UnityEngine;

/// <summary>
/// Holds the level's number, set on the scene's object.
/// </summary>
public class LvlStrarplayerPrfs : MonoBehaviour
{
	public static LvlStrarplayerPrfs _myscript_V;
	public int presentLevel;

	void Awake ( )
	{
		_myscript_V = this;
	}
}
