using UnityEngine;

/// <summary>
/// A fall zone: when the player's car enters it, LevelComplete.Update opens the revive popup.
/// </summary>
public class LevelFailCollider : MonoBehaviour
{
	public static bool showRevive;

	void OnTriggerEnter ( Collider other )
	{
		if ( other.gameObject.GetComponent<checkCollision> ( ) ) {
			showRevive = true;
		}
	}
}
