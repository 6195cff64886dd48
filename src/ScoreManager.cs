using UnityEngine;

/// <summary>
/// Times the level. When it is stopped, the time joins the five best scores that BestScoreSR
/// shows: BScore is the shortest, then BScore1 to BScore4, and 0 is an empty place.
/// </summary>
public class ScoreManager : MonoBehaviour {

	public float timer;
	bool isTimerStop;

	void Update () {
		if (!isTimerStop) {
			timer += Time.deltaTime;
		}
	}

	public void timeIndicatorStop () {
		isTimerStop = true;
		// The new time takes the first place it beats, and each time below it moves down one
		// place; the fifth falls off.
		float score = timer;
		for (int i = 0; i < 5; i++) {
			string key = i == 0 ? "BScore" : "BScore" + i;
			float old = PlayerPrefs.GetFloat (key);
			if (old <= 0 || score < old) {
				PlayerPrefs.SetFloat (key, score);
				if (old <= 0) {
					break;
				}
				score = old;
			}
		}
	}
}
