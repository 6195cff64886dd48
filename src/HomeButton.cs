/*
 * Drives the main menu scene. On arrival it restores state left by gameplay, gives starting coins,
 * signs in to the Play Games platform and shows the player name, and totals the saved stars for
 * each area. Each frame, Update redraws the coin, star and progress labels from PlayerPrefs,
 * applies one-shot sound requests posted through PauseMenu, and walks the Escape key back through
 * the open panels. MenuCounter records which panel the cash store was opened from (0 home, 1
 * selection, 2 play mode), so closing the store by button or by Escape returns there. Each panel
 * change pairs SetActive calls with DOTween restarts or backwards plays on the matching button
 * array.
 */
using UnityEngine;
using UnityEngine.UI;
using GooglePlayGames;

public class HomeButton : MonoBehaviour {
	public GameObject soundObj;
	public GameObject scoreobj;
	public GameObject exitMenu;
   
	public GameObject HomePageCarObj;
	public GameObject HomeObj;
    
	public GameObject LevelsObj;

	public GameObject SelecObj;
	/// <summary>
	/// Set by LevelSelectionSR before it loads scene 0. Its back button sets it true, and its home
	/// and level loads set it false. Awake reads it to choose between the selection panel and the
	/// home page.
	/// </summary>
	public static bool isGamePageBack;

	public DG.Tweening.DOTweenAnimation[] Homebtns;
	public DG.Tweening.DOTweenAnimation[] Selectbtns;
	public DG.Tweening.DOTweenAnimation[] Stagesbtns;
	public DG.Tweening.DOTweenAnimation[] Levelsbtns;
	public DG.Tweening.DOTweenAnimation[] Settingsbtns;
	public DG.Tweening.DOTweenAnimation[] CashStoresbtns;
	public DG.Tweening.DOTweenAnimation[] ExitMenubtns;
	public DG.Tweening.DOTweenAnimation[] PlayModebtns;

	public GameObject[] AllCars;
	public GameObject PlayModeObj;
	public GameObject StageObj;

	/// <summary>
	/// Set from the UI through PlayModeFinder and cleared in Awake. While it is true, Update blanks
	/// the star total label.
	/// </summary>
	public static bool isFreeRideActive = false;
	private int totalStarsArea1;
	private int totalStarsArea2;
	public Text totatStartTxt;
	/// <summary>
	/// Holds 0, 1 or 2 for home, selection or play mode. The Escape chain and MenuCounterUpdated1
	/// write it, and the cash store's back paths read it.
	/// </summary>
	private int MenuCounter = 0;
	public Text HomeCoinsTxt;
	public Text SelMenuCoinsTxt;
	public Text PlayModeCoinsTxt;
	public static bool isFirstTime;
	public Text CommunityTxt,SuperMarketTxt;
	public GoogleMobileAdsDemoScript googlemobads;

	public Text userTxtHome;
	public Text userTxtSelection;
	public Text userTxtPlayMode;
	void Awake()
	{
		// Coming back from the level screen skips the home page and shows the selection panel,
		// replaying its two button tweens.
		if (isGamePageBack)
		{
			HomeObj.SetActive(false);
			HomePageCarObj.SetActive(false);
			SelecObj.SetActive(true);

			Selectbtns[0].DORestart();
			Selectbtns[1].DORestart();

		}
		// Static flags survive scene loads, so the ones left over from gameplay are cleared here:
		// the option menu flag, the park direction flags, the level result flags and free ride.
		PauseMenu.isOptionMenu = false;
		if (SoundManager.isGameSound) {
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<AudioSource> ().Stop ();
		}

		ParkDestination.isLeft = false;
		ParkDestination.isRight = false;
		ParkDestination.isUp = false;
		ParkDestination.isDown = false;
		Destination.isLevelComplete = false;
		Destination.isLevelFailed = false;
		isFreeRideActive = false;
	
		// A player with no coins and none of the purchase or bike flags gets 200 coins. A player
		// who has bought something and spent down to 0 stays at 0.
		if (PlayerPrefs.GetInt ("Tcoins") <= 0 && PlayerPrefs.GetInt ("isPurchased") == 0 && PlayerPrefs.GetInt ("Bike2") == 0 && PlayerPrefs.GetInt ("Bike3") == 0 && PlayerPrefs.GetInt ("Bike4") == 0 && PlayerPrefs.GetInt ("Bike5") == 0) {

			PlayerPrefs.SetInt ("Tcoins", 200);
		}
	}

    void Start()
    {
	// The ads component is looked up in the scene. Start calls requestFullads on it and ExitMenu
	// shows an interstitial through it, so the scene needs one.
	googlemobads = FindObjectOfType<GoogleMobileAdsDemoScript> ();

		// Makes the Play Games platform the backend of the Social API before Social.localUser is
		// used below.
		PlayGamesPlatform.Activate ();

		// The callback runs later and writes userName only when sign-in succeeds. Until then, the
		// name saved from an earlier session is shown.
		Social.localUser.Authenticate((bool success) =>
			{
				if(!success) return;
				userTxtHome.text=Social.localUser.userName;
				userTxtSelection.text=Social.localUser.userName;
				userTxtPlayMode.text=Social.localUser.userName;
				PlayerPrefs.SetString("name",userTxtHome.text);
		});
		


		// An empty saved name means no sign-in has succeeded yet on this device, so all three
		// panels show the guest greeting.
		if (PlayerPrefs.GetString ("name") == string.Empty) {
			userTxtHome.text = "Welcome Guest";
			userTxtSelection.text="Welcome Guest";
			userTxtPlayMode.text="Welcome Guest";
		} else {
			userTxtHome.text=PlayerPrefs.GetString("name");
			userTxtSelection.text=PlayerPrefs.GetString("name");
			userTxtPlayMode.text=PlayerPrefs.GetString("name");
			
		}
		// The first bike is always marked as owned.
		PlayerPrefs.SetInt ("Bike1", 1);
		// Levels 1–15 form the first area and 16–25 the second. Each Level<i> key holds that
		// level's stars (0–3, as LevelSelectionSR reads them). The saved sums gate the second
		// area: for example, 10 levels at 3 stars gives TotalStarsArea1 = 30, the amount
		// LevelSelectionSR.LoadLev requires.
		for (int i = 1; i <= 15; i++) {
			totalStarsArea1 += PlayerPrefs.GetInt ("Level" + i);
		}
		PlayerPrefs.SetInt ("TotalStarsArea1", totalStarsArea1);

		for (int i = 16; i <= 25; i++) {
			totalStarsArea2 += PlayerPrefs.GetInt ("Level" + i);
		}
		PlayerPrefs.SetInt ("TotalStarsArea2", totalStarsArea2);

		Debug.Log ("total Stars :" + PlayerPrefs.GetInt ("TotalStars"));
		// Undoes a listener that was paused or muted during gameplay.
		AudioListener.pause = false;
		AudioListener.volume = 1;
		if (SoundManager.isGameSound) {
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<AudioSource> ().Stop ();
		}
		// With vehicle sound off, every source except the main camera's is stopped.
		if (SoundManager.isVehicleSound) {
			AudioSource[] audios = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
			foreach (AudioSource audio in audios)
			{
				if (audio.gameObject.tag != "MainCamera") {
					audio.Stop();
				}

			
			}
		}
		googlemobads.requestFullads ();
    }

    void Update()
    {
		// vehicleSoundIndex and gameSoundIndex are one-shot requests (1 stop, 2 play). Each is reset
		// to 0 once handled, so the sources are touched once per toggle and not every frame.
		if (SoundManager.isVehicleSound && PauseMenu.vehicleSoundIndex == 1) {
			AudioSource[] audios = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
			foreach (AudioSource audio in audios)
			{
				if (audio.gameObject.tag != "MainCamera") {
					audio.Stop();
				}

				
			}
			PauseMenu.vehicleSoundIndex = 0;
		} else if (!SoundManager.isVehicleSound && PauseMenu.vehicleSoundIndex == 2) {
			AudioSource[] audios = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
			foreach (AudioSource audio in audios)
			{
				if (audio.gameObject.tag != "MainCamera") {
					audio.Play();
				}
				
				
			}
			PauseMenu.vehicleSoundIndex = 0;
		}
		if (SoundManager.isGameSound && PauseMenu.gameSoundIndex == 1) {

			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<AudioSource> ().Stop ();
			PauseMenu.gameSoundIndex = 0;
			Debug.Log("game stopon");
		} else if (!SoundManager.isGameSound && PauseMenu.gameSoundIndex == 2) {

			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<AudioSource> ().Play ();
			PauseMenu.gameSoundIndex = 0;

			Debug.Log("game stopoff");
		}
		// The star label follows the area chosen in NextLevelSR. For example, 20 stars in the
		// first area reads "20/45"; the second area's maximum is 30.
		if (!isFreeRideActive) {
		
				if (NextLevelSR.isComunnitySelected) {
				totatStartTxt.text = string.Empty + totalStarsArea1 + "/" + (15 * 3);
				} else if (NextLevelSR.isSuperMarketSelected) {
					totatStartTxt.text = string.Empty + totalStarsArea2 + "/" + (10 * 3);
				}
		} else if (isFreeRideActive) {
			totatStartTxt.text = string.Empty;
		}
		// Coins are read again every frame, so store changes show without any refresh call.
		HomeCoinsTxt.text = string.Empty + PlayerPrefs.GetInt ("Tcoins");
		SelMenuCoinsTxt.text = string.Empty + PlayerPrefs.GetInt ("Tcoins");
		PlayModeCoinsTxt.text = string.Empty + PlayerPrefs.GetInt ("Tcoins");

		// LevelSelectionSR unlocks level i when LevNo >= i, so cleared levels are LevNo - 1,
		// clamped to 0..15. LevNo 7 shows "6 / 15", and LevNo 16 or more shows "15 / 15".
		if (PlayerPrefs.GetInt ("LevNo") < 2) {
			CommunityTxt.text = string.Empty + 0 + " / " + (15);
		} else if (PlayerPrefs.GetInt ("LevNo") >= 2 && PlayerPrefs.GetInt ("LevNo") < 16) {
			CommunityTxt.text = string.Empty + (PlayerPrefs.GetInt ("LevNo") - 1) + " / " + (15);
		} else if (PlayerPrefs.GetInt ("LevNo") >= 16) {
			CommunityTxt.text = string.Empty + 15 + " / " + (15);
		}
		// The second area's count starts from LevNo 17. LevNo 20 shows "4 / 10", and anything up
		// to 16 shows 0.
		if (PlayerPrefs.GetInt ("LevNo") <= 16) {
			SuperMarketTxt.text = string.Empty + 0 + " / " + (10);
		} else if (PlayerPrefs.GetInt ("LevNo") >= 17) {
			SuperMarketTxt.text = string.Empty + (PlayerPrefs.GetInt ("LevNo") - 16) + " / " + (10);
		}
        // Escape closes the topmost open panel. The branches are checked in order: settings, cash
        // store (routed by MenuCounter), exit dialog, levels, stages, play mode, then selection.
        // With none of those open it opens the exit dialog from home. Each step back sets
        // timeScale to 1.
        if (Input.GetKeyUp(KeyCode.Escape) && soundObj != null)
        {
            if (soundObj.activeSelf == true)
            {
				PauseMenu.isOptionMenu = false;
				for (int i = 0; i<Settingsbtns.Length; i++) {
					Settingsbtns[i].DOPlayBackwards();
				}
                soundObj.SetActive(false);
				HomeObj.SetActive(true);
				HomePageCarObj.SetActive(true);
				Time.timeScale = 1;
            }
			else if (scoreobj != null && scoreobj.activeSelf == true && MenuCounter == 0)
            {
				for (int i = 0; i<CashStoresbtns.Length; i++) {
					CashStoresbtns[i].DOPlayBackwards();
				}
				scoreobj.SetActive(false);
				HomeObj.SetActive(true);
				HomePageCarObj.SetActive(true);
				Time.timeScale = 1;
			}
			else if (scoreobj != null && scoreobj.activeSelf == true && MenuCounter == 1)
            {
				CashStoreBacktoSelMenuBtn();
			}
			else if (scoreobj != null && scoreobj.activeSelf == true && MenuCounter == 2)
			{
				CashStoreBacktoPlayModeBtn();
			}
            else if (exitMenu.activeSelf == true)
            {
				for (int i = 0; i<ExitMenubtns.Length; i++) {
					ExitMenubtns[i].DOPlayBackwards();
				}
                exitMenu.SetActive(false);
				HomeObj.SetActive(true);
				HomePageCarObj.SetActive(true);
				Time.timeScale = 1;
            }

			else if (LevelsObj.activeSelf == true)
			{
				// Levels go back to stages and replay the first stage tween.
				for (int i = 0; i<Levelsbtns.Length; i++) {
					Levelsbtns[i].DOPlayBackwards();
				}
				LevelsObj.SetActive(false);
				StageObj.SetActive(true);
				Stagesbtns[0].DORestart();
				Time.timeScale = 1;
			}

			else if (StageObj.activeSelf == true)
			{
				// Stages go back to play mode, which becomes the cash store's return panel.
				for (int i = 0; i<Stagesbtns.Length; i++) {
					Stagesbtns[i].DOPlayBackwards();
				}
				StageObj.SetActive(false);
				PlayModeObj.SetActive(true);
				PlayModebtns[0].DORestart();
				MenuCounter = 2;
				Time.timeScale = 1;
			}
			else if (PlayModeObj.activeSelf == true)
			{
				// Play mode goes back to selection, which becomes the cash store's return panel.
				for (int i = 0; i<PlayModebtns.Length; i++) {
					PlayModebtns[i].DOPlayBackwards();
				}
				PlayModeObj.SetActive(false);
				SelecObj.SetActive(true);
				Selectbtns[0].DORestart();
				Selectbtns[1].DORestart();
				MenuCounter = 1;
				Time.timeScale = 1;
			}

			else if (SelecObj.activeSelf == true)
			{
	
				for (int i = 0; i<Selectbtns.Length; i++) {
					Selectbtns[i].DOPlayBackwards();
				}

				SelecObj.SetActive(false);
				// Every object in AllCars is hidden before the home page car object is shown
				// again.
				for (int i = 0; i<AllCars.Length; i++) {
					AllCars[i].SetActive(false);
				}

				HomeObj.SetActive(true);
				HomePageCarObj.SetActive(true);
				// Home button tweens 2 to 5 are left as they are; only the others replay.
				for (int i = 0; i<Homebtns.Length; i++) {
					if (i != 2 && i != 3 && i != 4 && i != 5) {
							Homebtns [i].DORestart ();
					}
				}
				Time.timeScale = 1;
				MenuCounter = 0;
			}

            else
            {
				// From home, Escape opens the exit dialog rather than quitting.
				PauseMenu.isOptionMenu = false;
				HomeObj.SetActive(false);
                exitMenu.SetActive(true);
				ExitMenubtns[0].DORestart();
            }
        }
		if (SoundManager.isGameSound && PauseMenu.gameSoundIndex == 1) {
			
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<AudioSource> ().Stop ();
			PauseMenu.gameSoundIndex = 0;
		} else if (!SoundManager.isGameSound && PauseMenu.gameSoundIndex == 2) {
			
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<AudioSource> ().Play ();
			PauseMenu.gameSoundIndex = 0;
		}
	

    }

    public void LoadLevel(int index)
    {
        Application.LoadLevel(index);
    }

    public void ExitMenu()
    {
        if (exitMenu != null)
        {
			// Each opening of the exit dialog through this method also shows an interstitial.
			googlemobads.ShowInterstitial ();
            exitMenu.SetActive(true);
        }
    }

    public void soundMenu()
    {
        if (soundObj != null)
        {
			PauseMenu.isOptionMenu = true;
		
            soundObj.SetActive(true);
        }
    }

	public void showScore()
	{
		if (scoreobj != null)
		{

			scoreobj.SetActive(true);
		}
	}

    public void scoreMenu()
    {
        if (scoreobj != null)
        {
            scoreobj.SetActive(false);
        }
    }

    public void cancelMenu()
    {
        if (exitMenu != null)
        {
            exitMenu.SetActive(false);
        }
    }

    public void quietgame()
    {
        Application.Quit();
    }
    public void MoreApp()
    {
        if (exitMenu != null)
        {
            exitMenu.SetActive(false);
        }
        Application.OpenURL(string.Format("https://play.google.com/store/apps/developer?id=Example+Studio"));
    }

	/// <summary>
	/// Lets a UI button record the panel the cash store was opened from; CashStoreBackMenu reads
	/// it.
	/// </summary>
	public void MenuCounterUpdated1(int index)
	{
		MenuCounter = index;
	}

	/// <summary>
	/// Any MenuCounter value other than 0, 1 or 2 leaves the store open.
	/// </summary>
	public void CashStoreBackMenu()
	{
		if (MenuCounter == 0) {
			CashStoreBacktoHomeBtn ();
		} else if(MenuCounter == 1){
			CashStoreBacktoSelMenuBtn();
		}else if (MenuCounter == 2) {
			CashStoreBacktoPlayModeBtn();
		}
	
	}

	public void CashStoreBacktoPlayModeBtn()
	{
		for (int i = 0; i<CashStoresbtns.Length; i++) {
			CashStoresbtns[i].DOPlayBackwards();
		}
		
		scoreobj.SetActive(false);
		PlayModeObj.SetActive(true);
		Time.timeScale = 1;

	}

	public void CashStoreBacktoSelMenuBtn()
	{
		for (int i = 0; i<CashStoresbtns.Length; i++) {
			CashStoresbtns[i].DOPlayBackwards();
		}

		scoreobj.SetActive(false);
		SelecObj.SetActive(true);
		Time.timeScale = 1;
	}


	public void CashStoreBacktoHomeBtn()
	{
		for (int i = 0; i<CashStoresbtns.Length; i++) {
			CashStoresbtns[i].DOPlayBackwards();
		}
		scoreobj.SetActive(false);
		HomeObj.SetActive(true);
		HomePageCarObj.SetActive(true);
		Time.timeScale = 1;
	}
	public void GameAds1(){
		Application.OpenURL (string.Format("https://play.google.com/store/apps/details?id=com.example.app1"));
	}
	public void GameAds2(){
		Application.OpenURL (string.Format("https://play.google.com/store/apps/details?id=com.example.app2"));
	}

	public void PlayModeFinder(bool isFreeMode){
		isFreeRideActive = isFreeMode;
	}

	/// <summary>
	/// When not signed in, this only attempts sign-in, and the player must press again to see
	/// achievements.
	/// </summary>
	public void showMyAchievement(){
		if (Social.localUser.authenticated) {
			Social.ShowAchievementsUI ();
		} else {
			
			Social.localUser.Authenticate((bool success) =>
			                              {
				if(!success) return;
				userTxtHome.text=Social.localUser.userName;
				userTxtSelection.text=Social.localUser.userName;
				userTxtPlayMode.text=Social.localUser.userName;
				PlayerPrefs.SetString("name",userTxtHome.text);
			});
			
		}
	}
}
