/*
 * Publishes itself as obj and activates the character object at startup, holding the vehicle
 * prefabs and a lookup from vehicle names to numbers.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class RVehicleStarter : MonoBehaviour {

	public static RVehicleStarter obj;
	/// <summary>
	/// Names C1 to C33 map to their number minus one, so C10 gives 9. Reading an unlisted name
	/// through the indexer throws.
	/// </summary>
	public Dictionary<string,int> vehvalues = new Dictionary<string,int> {
		{ "C1" , 0 },
		{ "C2" , 1 },
		{ "C3" , 2 },
		{ "C4" , 3 },
		{ "C5" , 4 },
		{ "C6" , 5 },
		{ "C7" , 6 },
		{ "C8" , 7 },
		{ "C9" , 8 },
		{ "C10", 9 },
		{ "C11", 10 },
		{ "C12", 11 },
		{ "C13", 12 },
		{ "C14", 13 },
		{ "C15", 14 },
		{ "C16", 15 },
		{ "C17", 16 },
		{ "C18", 17 },
		{ "C19", 18 },
		{ "C20", 19 },
		{ "C21", 20 },
		{ "C22", 21 },
		{ "C23", 22 },
		{ "C24", 23 },
		{ "C25", 24 },
		{ "C26", 25 },
		{ "C27", 26 },
		{ "C28", 27 },
		{ "C29", 28 },
		{ "C30", 29 },
		{ "C31", 30 },
		{ "C32", 31 },
		{ "C33", 32 }
	};
	//Vehicle Models
	public GameObject[] vehicleprefabs;

	//Car Camera for the Vehicle selected on the main menu page
	public GameObject carcamera;
	public GameObject mobilecontrols;
    public GameObject character;

	// Use this for initialization
	void Start () {
		obj = this;
		SetTrue();
	}

    void SetTrue()
    {
        // Unity's null check lets a scene leave the character unassigned.
        if (character)
        {
            character.SetActive(true);
        }
    }

}
