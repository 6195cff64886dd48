using UnityEngine;

/// <summary>
/// The two toggles of the settings panel. Each flag is true while that sound is off, and each
/// toggle posts a request that HomeButton.Update handles once: 1 stop, 2 play.
/// </summary>
public class SoundManager : MonoBehaviour {

	public static bool isGameSound;
	public static bool isVehicleSound;

	public void GameSoundToggle () {
		isGameSound = !isGameSound;
		if (isGameSound) {
			PauseMenu.gameSoundIndex = 1;
		} else {
			PauseMenu.gameSoundIndex = 2;
		}
	}

	public void VehicleSoundToggle () {
		isVehicleSound = !isVehicleSound;
		if (isVehicleSound) {
			PauseMenu.vehicleSoundIndex = 1;
		} else {
			PauseMenu.vehicleSoundIndex = 2;
		}
	}
}
