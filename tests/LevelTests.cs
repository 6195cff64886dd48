/*
 * These tests play single levels and the level menus through the example host. They cover star and
 * best-time display, unlock rules, what parking needs, the stars and coins earned, the best-five
 * times and the pause menus. They also cover the gear button, the endless road, the progress bar,
 * pointer following and held buttons. Most tests launch with Begin and load level 1 with "call
 * Level1 LoadLev 0", then issue commands such as "enter", "speed" and "wait". They read
 * PlayerPrefs, component fields and active objects afterwards.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : Play {

	[Fact]
	public void LevelButtonsShowStarsLockAndBestTime () {
		// LevNo 2 unlocks level 2. Level1 holds 2 stars and a 75-second best time, which is 1 min
		// 15 s and shows as "01 : 15".
		Begin ("LevNo", 2, "Level1", 2, "LevBestTime1", 75);
		Run ("call LevelsObj SetActive true", "call NextLevelSR SelectLevArComunnity", "wait 0.1");
		LevelSelectionSR level1 = Get<LevelSelectionSR> ("Level1"), level2 = Get<LevelSelectionSR> ("Level2");
		Assert.Equal (new[] { "FilledStar", "FilledStar", "EmptyStar" }, new[] { level1.star1.sprite.name, level1.star2.sprite.name, level1.star3.sprite.name });
		Assert.Equal ("Best Time - 01 : 15", level1.bestTimeTxt.text);
		Assert.True (level1.bestTimeTxt.gameObject.activeSelf);
		Assert.False (level2.lockImg.gameObject.activeSelf);
		Assert.True (level2.levelName.activeSelf);
	}

	/// <summary>
	/// 59 s and 479 s (7 min 59 s) are shown as minutes and seconds, while 480 s gives an empty
	/// text.
	/// </summary>
	[Theory]
	[InlineData (59, "Best Time - 00 : 59")]
	[InlineData (479, "Best Time - 07 : 59")]
	[InlineData (480, "")]
	public void BestTimeTextCountsMinutes (int seconds, string text) {
		Begin ("LevNo", 1, "LevBestTime1", seconds);
		Run ("call LevelsObj SetActive true", "call NextLevelSR SelectLevArComunnity", "wait 0.1");
		Assert.Equal (text, Get<LevelSelectionSR> ("Level1").bestTimeTxt.text);
	}

	[Fact]
	public void UnlockedLevelLoadsAndBackReturnsToTheMenu () {
		// With LevNo 3, Level4 at index 3 stays in scene 0, while Level3 at index 2 loads scene 1
		// and sets CurrentLevCounter to the index 2.
		Begin ("LevNo", 3);
		Run ("call Level4 LoadLev 3");
		Assert.Equal (0, Application.loadedLevel);
		Run ("call Level3 LoadLev 2");
		Assert.Equal (1, Application.loadedLevel);
		Assert.Equal (2, LevelManager.CurrentLevCounter);
		// After returning home, LevelBack opens the selection screen, and BacktoHome the home
		// screen.
		Run ("call LoadLev HomePage1", "call Level1 LevelBack");
		Assert.True (Shown ("SelecObj"));
		Assert.False (Shown ("HomeObj"));
		Run ("call Level1 BacktoHome");
		Assert.True (Shown ("HomeObj"));
	}

	/// <summary>
	/// LevNo 0 still lets level 1 load. Level16, index 15, needs 30 stars in area 1: 29 keeps scene
	/// 0 and 30 loads scene 1.
	/// </summary>
	[Theory]
	[InlineData (0, "Level1", 0, 0, true)]
	[InlineData (16, "Level16", 15, 29, false)]
	[InlineData (16, "Level16", 15, 30, true)]
	public void LevelUnlockRules (int levNo, string button, int index, int area1Stars, bool loads) {
		Fresh ("LevNo", levNo);
		// Stars are spread three per level. For 29, Level1 to Level9 get 3 each (27), Level10 gets
		// min(3, 2) = 2, and the count reaches -1 and stops.
		for (int i = 1; area1Stars > 0; i++, area1Stars -= 3) {
			PlayerPrefs.SetInt ("Level" + i, Math.Min (3, area1Stars));
		}
		// The stars are written between Fresh and the launch, so Game.Start reads them.
		Game.Start ();
		Run ("call " + button + " LoadLev " + index);
		Assert.Equal (loads ? 1 : 0, Application.loadedLevel);
	}

	[Fact]
	public void ParkingCompletesTheLevel () {
		Begin ();
		// Parking after 30 s gives 3 stars and a best time of 30. Tcoins becomes 270, the 200
		// start plus 70, and LevNo becomes 2.
		Run ("call Level1 LoadLev 0", "wait 30");
		Run (park);
		Assert.Equal (Color.green, Get<ParkDestination> ("Left").parkhereObj.color);
		Assert.Equal (new[] { 3, 30, 270, 2 }, new[] { "Level1", "LevBestTime1", "Tcoins", "LevNo" }.Select (PlayerPrefs.GetInt));
		Assert.True (Shown ("levcompObj"));
		Assert.True (Get<AudioSource> ("SoundController").isPlaying);
		// Once the level is complete the timer stops: a second later it is unchanged, and it is
		// saved as "BScore".
		float timer = Get<ScoreManager> ("ScoreManager").timer;
		Run ("wait 1");
		Assert.Equal (timer, Get<ScoreManager> ("ScoreManager").timer);
		Assert.Equal (timer, PlayerPrefs.GetFloat ("BScore"));
		Run ("call LoadLev HomePage1");
		// The home page lists that time first, and "scoretext6" is disabled.
		Assert.Equal ("1.    " + timer, Text ("scoretext1"));
		Assert.False (Get<Text> ("scoretext6").enabled);
	}

	[Fact]
	public void ParkingNeedsEachZoneItsColliderAndAStoppedCar () {
		// A saved best time of 1 must survive the later, slower finish.
		Begin ("LevBestTime1", 1);
		// Each zone needs its own collider: Left entered only by Rear stays cyan while the other
		// three zones are met.
		Run ("call Level1 LoadLev 0", "wait 3", "enter Left Rear", "enter Right Front", "enter Up Rear", "enter Down Rear", "wait 0.1");
		Assert.Equal (Color.cyan, Get<ParkDestination> ("Left").parkhereObj.color);
		// Left turns green once entered by Front, but at speed 0.3 the level does not complete.
		Run ("enter Left Front", "speed 0.3", "wait 0.1");
		Assert.Equal (Color.green, Get<ParkDestination> ("Left").parkhereObj.color);
		Assert.False (Shown ("levcompObj"));
		// Leaving Up with Front and slowing to 0.2 turns Left cyan again. Entering Up with Rear
		// then completes the level.
		Run ("leave Up Front", "speed 0.2", "wait 0.1");
		Assert.Equal (Color.cyan, Get<ParkDestination> ("Left").parkhereObj.color);
		Run ("enter Up Rear", "wait 0.1");
		Assert.True (Shown ("levcompObj"));
		Assert.Equal (1, PlayerPrefs.GetInt ("LevBestTime1"));
	}

	/// <summary>
	/// At these points the stars follow the time (60 gives 3, 75 gives 2, 90 gives 1, 90.5 gives
	/// 0). The coins follow the level index: index 0 earns 70, index 12 earns 85, and indexes 20
	/// and 24 earn 100.
	/// </summary>
	[Theory]
	[InlineData (0, 60f, 3, 70)]
	[InlineData (12, 75f, 2, 85)]
	[InlineData (20, 90f, 1, 100)]
	[InlineData (24, 90.5f, 0, 100)]
	public void StarsAndCoinsFollowTheTimeAndTheTier (int index, float time, int stars, int coins) {
		Begin ();
		Run ("call Level1 LoadLev 0");
		// Setting the counter and the timer and calling CashMenu skips parking. The stars land
		// under the one-based key "Level" + (index + 1).
		LevelManager.CurrentLevCounter = index;
		Get<ScoreManager> ("ScoreManager").timer = time;
		Get<CashManager> ("CashManager").CashMenu ();
		Assert.Equal (stars, PlayerPrefs.GetInt ("Level" + (index + 1)));
		Assert.Equal (200 + coins, PlayerPrefs.GetInt ("Tcoins"));
	}

	[Fact]
	public void FreeRideParkingGoesToTheNextLevelWithNoCoins () {
		Begin ();
		// In free ride (PlayModeFinder true), parking moves CurrentLevCounter to 1 with no
		// completion screen and no coins.
		Run ("call HomeButton PlayModeFinder true", "call Level1 LoadLev 0");
		Run (park);
		Assert.Equal (1, LevelManager.CurrentLevCounter);
		Assert.False (Shown ("levcompObj"));
		Assert.Equal (200, PlayerPrefs.GetInt ("Tcoins"));
	}

	[Fact]
	public void BestFiveKeepTheShortestFirst () {
		// Each timeIndicatorStop puts the timer into the five keys in ascending order. From 10 and
		// 30, adding 20, 40, 50, 5 and 60 leaves 5, 10, 20, 30, 40, so 50 and 60 fall off.
		Begin ("BScore", 10f, "BScore1", 30f);
		Run ("call Level1 LoadLev 0");
		string[] keys = { "BScore", "BScore1", "BScore2", "BScore3", "BScore4" };
		foreach (float time in new[] { 20f, 40f, 50f, 5f, 60f }) {
			Get<ScoreManager> ("ScoreManager").timer = time;
			Get<ScoreManager> ("ScoreManager").timeIndicatorStop ();
		}
		Assert.Equal (new[] { 5f, 10f, 20f, 30f, 40f }, keys.Select (PlayerPrefs.GetFloat));
	}

	[Fact]
	public void InLevelMenusPauseResumeAndLeave () {
		Begin ();
		// The pause takes effect after oncomplision: pauseObj is shown, audio is paused and
		// timeScale is 0.
		Run ("call Level1 LoadLev 0", "call PauseMenu pauseMenu", "call Onanimationcompt oncomplision");
		Assert.True (Shown ("pauseObj"));
		Assert.True (AudioListener.pause);
		Assert.Equal (0f, Time.timeScale);
		Run ("call PauseMenu ResumeMenu", "call PauseMenu optionMenu");
		Assert.False (Shown ("pauseObj"));
		Assert.False (AudioListener.pause);
		Assert.True (Shown ("soundObj"));
		Assert.Equal ("forward", Get<DG.Tweening.DOTweenAnimation> ("SoundAnimObj0").played);
		// Escape shows pauseAlert, and a second escape hides it.
		Run ("key escape");
		Assert.True (Shown ("pauseAlert"));
		Run ("key escape");
		Assert.False (Shown ("pauseAlert"));
		Run (park);
		// Once the level is complete the pause menu does not open. ReloadLev clears
		// isLevelComplete, loadLevNext loads scene 2 and HomePage1 loads scene 0.
		Run ("call PauseMenu pauseMenu");
		Assert.False (Shown ("pauseObj"));
		Run ("call PauseMenu ReloadLev");
		Assert.False (Destination.isLevelComplete);
		Run ("call LoadLev loadLevNext");
		Assert.Equal (2, Application.loadedLevel);
		Run ("call LoadLev HomePage1");
		Assert.Equal (0, Application.loadedLevel);
	}

	[Fact]
	public void ReverseGearTogglesOnlyBelowSpeedOne () {
		Begin ();
		// At speed 1 the gear button stays Forward, and at 0.9 it toggles to Reverse.
		Run ("call Level1 LoadLev 0", "speed 1", "call ReverseGearSR showReverse");
		Assert.Equal ("Forward", Get<UnityEngine.UI.Image> ("ReverseGearSR").sprite.name);
		Run ("speed 0.9", "call ReverseGearSR showReverse");
		Assert.Equal ("Reverse", Get<UnityEngine.UI.Image> ("ReverseGearSR").sprite.name);
		// A new scene starts in forward gear, as its button shows.
		Run ("call PauseMenu ReloadLev", "call ReverseGearSR showReverse");
		Assert.Equal ("Reverse", Get<UnityEngine.UI.Image> ("ReverseGearSR").sprite.name);
		Run ("call ReverseGearSR showReverse");
		Assert.Equal ("Forward", Get<UnityEngine.UI.Image> ("ReverseGearSR").sprite.name);
	}

	[Fact]
	public void EndlessRoadMovesTheOtherPieceAhead () {
		Begin ();
		Run ("call Level1 LoadLev 0");
		// Entering trackObj1 at z -500 shows trackObj2 at -2110, 1610 further back. Entering
		// trackObj2 moves trackObj1 another 1610, to -3720.
		Obj ("trackObj1").transform.position = new Vector3 (0f, 0f, -500f);
		Run ("enter trackObj1 playerObj");
		Assert.True (Shown ("trackObj2"));
		Assert.Equal (-2110f, Obj ("trackObj2").transform.position.z);
		Run ("enter trackObj2 playerObj");
		Assert.Equal (-3720f, Obj ("trackObj1").transform.position.z);
	}

	[Fact]
	public void ProgressBarClipsTheFullTexture () {
		Begin ();
		Run ("call Level1 LoadLev 0");
		// A barDisplay of 0.25 clips fullTex to 0.25 × 200 = 50 wide, drawn at the same place as
		// emptyTex.
		Get<Progress> ("Progress").barDisplay = 0.25f;
		string output = Run ("show");
		Assert.Contains ("GUI.Box emptyTex at (100, 40) size (200, 100)", output);
		Assert.Contains ("GUI.Box fullTex at (100, 40) size (50, 100)", output);
	}

	[Fact]
	public void PointerFollowAndDragKeepsTheHeight () {
		Begin ();
		// After a frame, the pointer at (740, 460) puts TouchMovement at (1, 1, 1). Dragging at
		// (840, 260) moves x to 2 but keeps y at 1.
		Run ("call Level1 LoadLev 0", "pointer 740 460", "wait 0.1");
		Assert.Equal (new Vector3 (1f, 1f, 1f), Obj ("TouchMovement").transform.position);
		Run ("pointer 840 260", "drag TouchMovement");
		Assert.Equal (new Vector3 (2f, 1f, 1f), Obj ("TouchMovement").transform.position);
		// On a device with no finger down it goes on following the pointer, and the touch when one is down.
		Application.platform = RuntimePlatform.Android;
		try {
			Run ("wait 0.1");
			Assert.Equal (new Vector3 (2f, -1f, 1f), Obj ("TouchMovement").transform.position);
			Run ("press CameraRtSr", "pointer 740 460", "wait 0.1");
			Assert.Equal (new Vector3 (1f, 1f, 1f), Obj ("TouchMovement").transform.position);
		} finally {
			// The platform is global, so it is set back even if an assert fails; the other tests
			// expect LinuxPlayer.
			Application.platform = RuntimePlatform.LinuxPlayer;
		}
	}

	[Fact]
	public void HeldButtonIsPressedFromDownToUp () {
		Begin ();
		// "pressing" is true between press and release.
		Run ("call Level1 LoadLev 0", "press CameraRtSr");
		Assert.True (Get<CameraRtSr> ("CameraRtSr").pressing);
		Run ("release CameraRtSr");
		Assert.False (Get<CameraRtSr> ("CameraRtSr").pressing);
	}

	[Fact]
	public void TerrainSurvivesASceneLoad () {
		Begin ();
		Run ("call Level1 LoadLev 0");
		// The terrain object is still found after the level scene loads.
		Assert.NotNull (Obj ("TerrrainSR"));
	}
}
