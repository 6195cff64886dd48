using UnityEngine;

/// <summary>
/// The level's sounds; the AudioSource on this object holds the level-complete sound.
/// </summary>
public class SoundController : MonoBehaviour {

	public static SoundController Static;

	void Awake () {
		Static = this;
	}

	public void PlayLevlComptSound () {
		GetComponent<AudioSource> ().Play ();
	}
}
