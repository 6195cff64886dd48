using UnityEngine;

/// <summary>
/// The level's result. ParkDestination sets isLevelComplete when the car is parked; the menus
/// clear both flags before a level is loaded again.
/// </summary>
public class Destination : MonoBehaviour {

	public static bool isLevelComplete;
	public static bool isLevelFailed;
}
