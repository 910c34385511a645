using UnityEngine;

/// <summary>
/// Marks the stunts started once the player's car enters the trigger; LevelComplete.ResetVars
/// clears it.
/// </summary>
public class EnterStartStunts : MonoBehaviour
{
	public static bool startedstunts;

	void OnTriggerEnter ( Collider other )
	{
		if ( other.gameObject.GetComponent<checkCollision> ( ) ) {
			startedstunts = true;
		}
	}
}
