using UnityEngine;

/// <summary>
/// One per level scene. CurrentLevCounter is the level's index, 0 to 24, set by LevelSelectionSR;
/// the saved stars, best time and LevNo are keyed by it.
/// </summary>
public class LevelManager : MonoBehaviour {

	public static int CurrentLevCounter;
	public static LevelManager StaticInstance;
	/// <summary>
	/// The level-failed panel; ParkDestination completes nothing while it shows.
	/// </summary>
	public GameObject FillCompt;
	public DG.Tweening.DOTweenAnimation SoundAnimObj;
	bool isNextLoading;

	void Awake () {
		StaticInstance = this;
	}

	/// <summary>
	/// Free ride goes on to the next level, and after the last one starts again from the first.
	/// All four parking zones call this in the same frame, so the level is moved on once.
	/// </summary>
	public void LoadNext () {
		if (isNextLoading) {
			return;
		}
		isNextLoading = true;
		if (CurrentLevCounter < 24) {
			CurrentLevCounter++;
		} else {
			CurrentLevCounter = 0;
		}
		Application.LoadLevel (Application.loadedLevel);
	}
}
