/*
 * These tests check the main menu that Begin launches. They cover the startup texts, coins and ad
 * request, how saved progress is counted, and opening and closing screens with their buttons and
 * the back key. They also cover the sound toggles, paging through levels, the showroom camera and
 * the vehicle on show, and signing in. Each test starts from a fresh game, sends "call", "key" and
 * "wait" commands, and checks active objects, texts, PlayerPrefs and the captured output.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : Play {

	[Fact]
	public void MenuStartGrantsCoinsAndGreetsTheGuest () {
		// A fresh launch shows 200 coins on all three screens and greets a guest. Area 1 shows 0
		// of 15, and an interstitial ad is requested.
		string output = Begin ();
		Assert.Equal ("Welcome Guest", Text ("userTxtHome"));
		Assert.Equal (new[] { "200", "200", "200" }, new[] { Text ("HomeCoinsTxt"), Text ("SelMenuCoinsTxt"), Text ("PlayModeCoinsTxt") });
		Assert.Equal ("0 / 15", Text ("CommunityTxt"));
		Assert.Contains ("ads: interstitial requested", output);
	}

	/// <summary>
	/// Cleared levels are LevNo - 1, never below 0, with 15 in area 1 and the rest in area 2. For
	/// LevNo 5 that is 4, and for 17 it is 15 and 1. Level1's 3 stars count for area 1 and
	/// Level16's 2 stars for area 2. With these keys saved, no 200 coins are granted.
	/// </summary>
	[Theory]
	[InlineData (0, "0 / 15", "0 / 10")]
	[InlineData (5, "4 / 15", "0 / 10")]
	[InlineData (17, "15 / 15", "1 / 10")]
	public void MenuStartKeepsWhatIsSaved (int levNo, string area1, string area2) {
		Begin ("LevNo", levNo, "Bike3", 1, "Level1", 3, "Level16", 2);
		Assert.Equal ("0", Text ("HomeCoinsTxt"));
		Assert.Equal (area1, Text ("CommunityTxt"));
		Assert.Equal (area2, Text ("SuperMarketTxt"));
		Assert.Equal (new[] { 3, 2 }, new[] { PlayerPrefs.GetInt ("TotalStarsArea1"), PlayerPrefs.GetInt ("TotalStarsArea2") });
	}

	[Fact]
	public void MenuScreensOpenAndClose () {
		Begin ();
		// soundMenu opens soundObj, and escape closes it.
		Run ("call HomeButton soundMenu");
		Assert.True (Shown ("soundObj"));
		Run ("key escape");
		Assert.False (Shown ("soundObj"));
		// One of these calls asks to show the interstitial, and three open https links.
		string output = Run ("call HomeButton ExitMenu", "call HomeButton MoreApp", "call HomeButton GameAds1", "call HomeButton GameAds2");
		Assert.Contains ("ads: asked to show the interstitial", output);
		Assert.Equal (3, output.Split ('\n').Count (line => line.StartsWith ("Application.OpenURL https://")));
		// cancelMenu closes exitMenu, LoadLevel 1 loads scene 1, and quietgame sets Engine.quit.
		Run ("call HomeButton ExitMenu", "call HomeButton cancelMenu");
		Assert.False (Shown ("exitMenu"));
		Run ("call HomeButton LoadLevel 1");
		Assert.Equal (1, Application.loadedLevel);
		Run ("call LoadLev HomePage1", "call HomeButton quietgame");
		Assert.True (Engine.quit);
	}

	/// <summary>
	/// MenuCounterUpdated1 records which screen opened the store: 0 for home, 1 for selection, 2
	/// for play mode. Escape from the store returns there. Home is hidden first so that its return
	/// is seen.
	/// </summary>
	[Theory]
	[InlineData (0, "HomeObj")]
	[InlineData (1, "SelecObj")]
	[InlineData (2, "PlayModeObj")]
	public void CashStoreReturnsToTheScreenThatOpenedIt (int counter, string screen) {
		Begin ();
		Run ("call HomeObj SetActive false", "call HomeButton MenuCounterUpdated1 " + counter, "call HomeButton showScore", "key escape");
		Assert.False (Shown ("scoreobj"));
		Assert.True (Shown (screen));
	}

	[Fact]
	public void BackKeyClosesTheTopmostScreenThenAsksToExit () {
		Begin ();
		// With five screens open, each escape closes the topmost: levels, then stage, play mode
		// and selection, leaving home.
		Run ("call HomeObj SetActive false", "call SelecObj SetActive true", "call PlayModeObj SetActive true", "call StageObj SetActive true", "call LevelsObj SetActive true");
		foreach (string screen in new[] { "LevelsObj", "StageObj", "PlayModeObj", "SelecObj" }) {
			Run ("key escape");
			Assert.False (Shown (screen));
		}
		Assert.True (Shown ("HomeObj"));
		// Escape on home swaps it for exitMenu, and escape again closes exitMenu.
		Run ("key escape");
		Assert.True (Shown ("exitMenu"));
		Assert.False (Shown ("HomeObj"));
		Run ("key escape");
		Assert.False (Shown ("exitMenu"));
	}

	[Fact]
	public void SoundTogglesStopAndPlayOnce () {
		Begin ();
		// Both toggles stop the music on CamLerps and the engine sound on AllBikes0. A later Play
		// on the engine still plays, so the toggle stops once and does not keep stopping it.
		// Toggling back restarts the music.
		AudioSource music = Get<AudioSource> ("CamLerps"), engine = Get<AudioSource> ("AllBikes0");
		Run ("call SoundManager GameSoundToggle", "call SoundManager VehicleSoundToggle", "wait 0.1");
		Assert.False (music.isPlaying);
		Assert.False (engine.isPlaying);
		engine.Play ();
		Run ("wait 0.1");
		Assert.True (engine.isPlaying);
		Run ("call SoundManager GameSoundToggle", "call SoundManager VehicleSoundToggle", "wait 0.1");
		Assert.True (music.isPlaying);
	}

	[Fact]
	public void LevelPagesTurnWithinTheirArea () {
		// Area 1 totals 15 levels × 3 = 45 stars. Next stops at the area's last page, so three
		// nexts and one prev end on AllLevelsMenu1.
		Begin ("Level1", 3);
		Run ("call LevelsObj SetActive true", "call NextLevelSR SelectLevArComunnity", "wait 0.1");
		Assert.Equal ("3/45", Text ("totatStartTxt"));
		Run ("call NextLevelSR LoadNextLevMenu", "call NextLevelSR LoadNextLevMenu", "call NextLevelSR LoadNextLevMenu", "call NextLevelSR LoadPrevLevMenu");
		Assert.True (Shown ("AllLevelsMenu1"));
		Assert.False (Shown ("AllLevelsMenu2"));
		Run ("call NextLevelSR LevelBack");
		// LevelBack plays every page tween backward. Choosing area 1 again restarts at its first
		// page.
		Assert.All (Get<NextLevelSR> ("NextLevelSR").Menues, tween => Assert.Equal ("backward", tween.played));
		Run ("call NextLevelSR SelectLevArComunnity", "call NextLevelSR LoadNextLevMenu");
		Assert.True (Shown ("AllLevelsMenu1"));
		// Area 2's first next shows AllLevelsMenu4 and a total of 10 × 3 = 30. Prev goes to
		// AllLevelsMenu3, and in free ride the star total is empty.
		Run ("call NextLevelSR SelectLevArSuperMarket", "call NextLevelSR LoadNextLevMenu", "wait 0.1");
		Assert.True (Shown ("AllLevelsMenu4"));
		Assert.Equal ("0/30", Text ("totatStartTxt"));
		Run ("call NextLevelSR LoadPrevLevMenu", "call HomeButton PlayModeFinder true", "wait 0.1");
		Assert.True (Shown ("AllLevelsMenu3"));
		Assert.Equal ("", Text ("totatStartTxt"));
	}

	[Fact]
	public void ShowroomShowsTheSavedVehicleUntilTheCameraLeaves () {
		Begin ("biketype", 2);
		// onAnimCompt shows only the saved vehicle. Moving the camera to the main menu hides it,
		// and selecting an area after returning to the showroom hides it again.
		Run ("call OncomptSR onAnimCompt");
		Assert.True (Shown ("AllBikes2"));
		Assert.False (Shown ("AllBikes0"));
		Assert.Equal (30.08f, Obj ("AllBikes0").transform.position.y);
		Run ("call CamLerps CamLerptoMain", "wait 0.1");
		Assert.False (Shown ("AllBikes2"));
		Run ("call CamLerps CamLerptoShowroom", "call OncomptSR onAnimCompt", "call CamLerps AreaSelected", "wait 0.1");
		Assert.False (Shown ("AllBikes2"));
	}

	[Fact]
	public void ShowroomOrbitsItsTarget () {
		Begin ();
		// 2.125 degrees over 17 frames is 0.125 degrees a frame, on a radius of 10.
		Run ("wait 1");
		// The first frame and 16 more: 2.125 degrees.
		Vector3 orbit = Obj ("BIkeRotation").transform.position;
		Assert.Equal (10 * System.Math.Cos (2.125 * System.Math.PI / 180), orbit.x, 4);
		Assert.Equal (10 * System.Math.Sin (2.125 * System.Math.PI / 180), orbit.z, 4);
	}

	[Fact]
	public void SignInShowsTheNameAndOpensAchievements () {
		// A signed-in user's name replaces the guest greeting. Buying vehicle 2 with 5000 coins
		// reports the second achievement.
		Fresh ("Tcoins", 5000, "biketype", 2);
		GooglePlayGames.PlayGamesPlatform.user = "Ann";
		Game.Start ();
		Assert.Equal ("Ann", Text ("userTxtHome"));
		string output = Run ("call HomeButton showMyAchievement", "call SwipeSimpleCS BuyBikeMenu");
		Assert.Contains ("Social.ShowAchievementsUI", output);
		Assert.Contains ("Social.ReportProgress ACHIEVEMENT_ID_PLACEHOLDER_2", output);
		// Relaunching with nobody signed in still shows "Ann".
		GooglePlayGames.PlayGamesPlatform.user = null;
		Game.Start ();
		Assert.Equal ("Ann", Text ("userTxtHome"));
		// After that launch, showMyAchievement does not open the achievements UI. Instead it shows
		// "Bo" on the selection screen and saves the name.
		GooglePlayGames.PlayGamesPlatform.user = "Bo";
		output = Run ("call HomeButton showMyAchievement");
		Assert.DoesNotContain ("Social.ShowAchievementsUI", output);
		Assert.Equal ("Bo", Text ("userTxtSelection"));
		Assert.Equal ("Bo", PlayerPrefs.GetString ("name"));
	}
}
