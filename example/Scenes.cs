/*
 * Build is the callback that Engine.LoadLevel calls with a build index: 0 builds the menu, and any
 * other index builds the level scene. Menu and Level create objects, attach the game's scripts and
 * fill their public fields, and Engine then runs Awake on the active ones. The helpers Make,
 * Label, Picture and Tweens create named objects, optionally parented or inactive. A GameObject
 * joins Engine.objects when it is constructed, so creation order is the order in which Find,
 * Scripts and FindObjectOfType search. A child of an inactive panel is not active in the hierarchy
 * until the panel is shown.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// The game's scenes, built in code as the Inspector wires them: scene 0 is the menu, and build
/// indexes 1 to 17 are the level. A script's object is named after its class, a panel or text
/// after the field that holds it; missing art is a blank, named placeholder.
/// </summary>
public static class Scenes {

	public static void Build (int index) {
		// Every nonzero index builds the same level; LevelManager.LoadNext reloads the current
		// index, and CurrentLevCounter tells the rebuilt scene which level it is.
		if (index == 0) {
			Menu ();
		} else {
			Level ();
		}
	}

	static void Menu () {
		// MainCamera tags the object MainCamera so that Camera.main finds it, and adds a Camera
		// and a playing AudioSource.
		GameObject camera = MainCamera ("CamLerps");
		camera.AddComponent<CamLerps> ();
		Make ("GoogleMobileAdsDemoScript").AddComponent<GoogleMobileAdsDemoScript> ();

		GameObject[] vehicles = new GameObject[5];
		for (int i = 0; i < 5; i++) {
			vehicles[i] = Make ("AllBikes" + i);
			// The vehicles stand 4 units apart at height 32: AllBikes0 at x 0 through AllBikes4 at
			// x 16. Each one's sound plays from the start.
			vehicles[i].transform.position = new Vector3 (i * 4f, 32f, 0f);
			vehicles[i].AddComponent<AudioSource> ().Play ();
		}

		HomeButton home = Make ("HomeButton").AddComponent<HomeButton> ();
		home.HomeObj = Make ("HomeObj");
		home.HomePageCarObj = Make ("HomePageCarObj");
		// These panels start hidden, so their child buttons and labels get no Start or Update
		// until a script shows them.
		home.SelecObj = Make ("SelecObj", null, false);
		home.PlayModeObj = Make ("PlayModeObj", null, false);
		home.StageObj = Make ("StageObj", null, false);
		home.LevelsObj = Make ("LevelsObj", null, false);
		home.soundObj = Make ("soundObj", null, false);
		home.scoreobj = Make ("scoreobj", null, false);
		home.exitMenu = Make ("exitMenu", null, false);
		// SoundManager sits under the hidden settings panel, so it is left out of frames until
		// that panel shows, though "call" still reaches it.
		Make ("SoundManager", home.soundObj).AddComponent<SoundManager> ();
		// This creates Homebtns0 to Homebtns5 under HomeObj.
		home.Homebtns = Tweens ("Homebtns", 0, 6, home.HomeObj);
		home.Selectbtns = Tweens ("Selectbtns", 0, 2, home.SelecObj);
		home.PlayModebtns = Tweens ("PlayModebtns", 0, 1, home.PlayModeObj);
		home.Stagesbtns = Tweens ("Stagesbtns", 0, 1, home.StageObj);
		home.Levelsbtns = Tweens ("Levelsbtns", 0, 1, home.LevelsObj);
		home.Settingsbtns = Tweens ("Settingsbtns", 0, 1, home.soundObj);
		home.CashStoresbtns = Tweens ("CashStoresbtns", 0, 1, home.scoreobj);
		home.ExitMenubtns = Tweens ("ExitMenubtns", 0, 1, home.exitMenu);
		// HomeButton, SwipeSimpleCS and OncomptSR all receive this same array, so they see the
		// same five objects.
		home.AllCars = vehicles;
		home.userTxtHome = Label ("userTxtHome", home.HomeObj);
		home.HomeCoinsTxt = Label ("HomeCoinsTxt", home.HomeObj);
		home.userTxtSelection = Label ("userTxtSelection", home.SelecObj);
		home.SelMenuCoinsTxt = Label ("SelMenuCoinsTxt", home.SelecObj);
		home.userTxtPlayMode = Label ("userTxtPlayMode", home.PlayModeObj);
		home.PlayModeCoinsTxt = Label ("PlayModeCoinsTxt", home.PlayModeObj);
		home.CommunityTxt = Label ("CommunityTxt", home.StageObj);
		home.SuperMarketTxt = Label ("SuperMarketTxt", home.StageObj);
		home.totatStartTxt = Label ("totatStartTxt", home.LevelsObj);

		SwipeSimpleCS garage = Make ("SwipeSimpleCS").AddComponent<SwipeSimpleCS> ();
		garage.AllBikes = vehicles;
		garage.SelecObj = home.SelecObj;
		garage.CashstoreObj = home.scoreobj;
		// This is the same component as CashStoresbtns0, not a copy.
		garage.cashStoreAnim = home.CashStoresbtns[0];
		garage.SelcBtnObj = Make ("SelcBtnObj", home.SelecObj);
		garage.BuyBtnObj = Make ("BuyBtnObj", home.SelecObj);
		garage.buyTxt = Label ("buyTxt", garage.BuyBtnObj);
		garage.powerObj = new GameObject[5];
		for (int i = 0; i < 5; i++) {
			garage.powerObj[i] = Make ("powerObj" + i, home.SelecObj);
		}
		Make ("OncomptSR").AddComponent<OncomptSR> ().Vehicles = vehicles;

		NextLevelSR pages = Make ("NextLevelSR").AddComponent<NextLevelSR> ();
		pages.AllLevelsMenu = new GameObject[5];
		// Each page fills two slots: page p puts Menues{2p} and Menues{2p+1} at indexes 2p and
		// 2p+1, so page 3 fills slots 6 and 7.
		pages.Menues = new DOTweenAnimation[10];
		// Index 0 is the filled star and index 1 the empty one, so every star starts empty.
		Sprite[] stars = { new Sprite { name = "FilledStar" }, new Sprite { name = "EmptyStar" } };
		Sprite lockSprite = new Sprite { name = "Lock" };
		for (int page = 0; page < 5; page++) {
			pages.AllLevelsMenu[page] = Make ("AllLevelsMenu" + page, home.LevelsObj, false);
			Tweens ("Menues", page * 2, 2, pages.AllLevelsMenu[page]).CopyTo (pages.Menues, page * 2);
			// Five level buttons a page: area 1 is pages 0 to 2, area 2 pages 3 and 4.
			for (int level = page * 5 + 1; level <= page * 5 + 5; level++) {
				// The buttons run from Level1 to Level25; page 2, for example, holds Level11 to
				// Level15.
				LevelSelectionSR button = Make ("Level" + level, pages.AllLevelsMenu[page]).AddComponent<LevelSelectionSR> ();
				button.StarSp = stars;
				button.star1 = Picture ("star1", button.gameObject, stars[1]);
				button.star2 = Picture ("star2", button.gameObject, stars[1]);
				button.star3 = Picture ("star3", button.gameObject, stars[1]);
				button.lockImg = Picture ("lockImg", button.gameObject, lockSprite);
				// Only Level1 starts unlocked: its lock is hidden and its name shown, while every
				// other button shows a lock and hides its name.
				button.lockImg.gameObject.SetActive (level > 1);
				button.levelName = Make ("levelName", button.gameObject, level == 1);
				button.bestTimeTxt = Label ("bestTimeTxt", button.gameObject);
				button.bestTimeTxt.gameObject.SetActive (false);
			}
		}

		BestScoreSR scores = Make ("BestScoreSR").AddComponent<BestScoreSR> ();
		scores.scoretext1 = Label ("scoretext1", scores.gameObject);
		scores.scoretext2 = Label ("scoretext2", scores.gameObject);
		scores.scoretext3 = Label ("scoretext3", scores.gameObject);
		scores.scoretext4 = Label ("scoretext4", scores.gameObject);
		scores.scoretext5 = Label ("scoretext5", scores.gameObject);
		scores.scoretext6 = Label ("scoretext6", scores.gameObject);

		GameObject target = Make ("target");
		target.transform.position = new Vector3 (0f, 30f, 0f);
		BIkeRotation orbit = Make ("BIkeRotation").AddComponent<BIkeRotation> ();
		// The orbiting object starts 10 units from its target along x, at the same height of 30.
		orbit.transform.position = new Vector3 (10f, 30f, 0f);
		orbit.target = target.transform;
		Make ("TerrrainSR").AddComponent<TerrrainSR> ();
	}

	static void Level () {
		MainCamera ("MainCamera");
		LevelManager manager = Make ("LevelManager").AddComponent<LevelManager> ();
		// The level-failed panel starts hidden.
		manager.FillCompt = Make ("FillCompt", null, false);
		Make ("ScoreManager").AddComponent<ScoreManager> ();
		Make ("CashManager").AddComponent<CashManager> ();
		GameObject sound = Make ("SoundController");
		sound.AddComponent<AudioSource> ();
		sound.AddComponent<SoundController> ();

		GameObject car = Make ("playerObj");
		// The tag, the RCCCarControllerV2 (which the speed command looks up), the Rigidbody that
		// holds the speed and the Collider that enter and leave pass all sit on this object.
		car.tag = "MainPlayer";
		car.AddComponent<RCCCarControllerV2> ();
		car.AddComponent<Rigidbody> ();
		car.AddComponent<Collider> ();
		// The child colliders carry the tags that the zone tags below match.
		Make ("Front", car).AddComponent<Collider> ().gameObject.tag = "Front";
		Make ("Rear", car).AddComponent<Collider> ().gameObject.tag = "Rear";

		// The four zones share one marker and one complete panel.
		Material marker = new Material { name = "parkhereObj" };
		GameObject complete = Make ("levcompObj", null, false);
		// These are name and tag pairs: Left and Right are tagged Front, Up and Down are tagged
		// Rear.
		string[] zones = { "Left", "Front", "Right", "Front", "Up", "Rear", "Down", "Rear" };
		for (int i = 0; i < zones.Length; i += 2) {
			ParkDestination zone = Make (zones[i]).AddComponent<ParkDestination> ();
			zone.gameObject.tag = zones[i + 1];
			zone.parkhereObj = marker;
			zone.levcompObj = complete;
		}
		Make ("ringObj").tag = "Ring";
		// LoadLev sits under the hidden complete panel, so it gets no Start or Update until that
		// panel is shown.
		Make ("LoadLev", complete).AddComponent<LoadLev> ();

		PauseMenu pause = Make ("PauseMenu").AddComponent<PauseMenu> ();
		pause.pauseObj = Make ("pauseObj", null, false);
		// This soundObj belongs to the level scene and is a different object from the menu's.
		pause.soundObj = Make ("soundObj", null, false);
		manager.SoundAnimObj = Tweens ("SoundAnimObj", 0, 1, pause.soundObj)[0];
		Make ("Onanimationcompt").AddComponent<Onanimationcompt> ();
		Make ("ExitMenu").AddComponent<ExitMenu> ().pauseAlert = Make ("pauseAlert", null, false);

		Sprite[] gears = { new Sprite { name = "Forward" }, new Sprite { name = "Reverse" } };
		Image gearImage = Picture ("ReverseGearSR", null, gears[0]);
		// The button's image is this same Image, which starts on the Forward sprite.
		gearImage.gameObject.AddComponent<Button> ().image = gearImage;
		gearImage.gameObject.AddComponent<ReverseGearSR> ().gearSP = gears;

		Progress bar = Make ("Progress").AddComponent<Progress> ();
		bar.emptyTex = new Texture2D { name = "emptyTex" };
		bar.fullTex = new Texture2D { name = "fullTex" };
		bar.barDisplay = 0.5f;

		trackbuild piece1 = Make ("trackObj1").AddComponent<trackbuild> ();
		// The second piece starts hidden, 1610 units back along z.
		trackbuild piece2 = Make ("trackObj2", null, false).AddComponent<trackbuild> ();
		piece1.gameObject.tag = "track1";
		piece2.gameObject.tag = "track2";
		piece2.transform.position = new Vector3 (0f, 0f, -1610f);
		// The chained assignment gives both pieces references to both transforms.
		piece1.trackObj1 = piece2.trackObj1 = piece1.transform;
		piece1.trackObj2 = piece2.trackObj2 = piece2.transform;

		Make ("TouchMovement").AddComponent<TouchMovement> ();
		Make ("CameraRtSr").AddComponent<CameraRtSr> ();
	}

	static GameObject MainCamera (string name) {
		GameObject camera = Make (name);
		camera.tag = "MainCamera";
		camera.AddComponent<Camera> ();
		camera.AddComponent<AudioSource> ().Play ();
		return camera;
	}

	static GameObject Make (string name, GameObject parent = null, bool active = true) {
		GameObject go = new GameObject (name);
		go.transform.parent = parent != null ? parent.transform : null;
		// Activity is set after construction, and the object is already in Engine.objects by then.
		go.SetActive (active);
		return go;
	}

	static Text Label (string name, GameObject parent) {
		return Make (name, parent).AddComponent<Text> ();
	}

	static Image Picture (string name, GameObject parent, Sprite sprite) {
		Image image = Make (name, parent).AddComponent<Image> ();
		image.sprite = sprite;
		return image;
	}

	static DOTweenAnimation[] Tweens (string name, int first, int count, GameObject parent) {
		DOTweenAnimation[] tweens = new DOTweenAnimation[count];
		for (int i = 0; i < count; i++) {
			// Names count on from first: Tweens("Menues", 4, 2, p) makes Menues4 and Menues5.
			tweens[i] = Make (name + (first + i), parent).AddComponent<DOTweenAnimation> ();
		}
		return tweens;
	}
}
