/*
 * Pages through the level panels of the two areas. AllLevelsMenu 0–2 are the first area's pages
 * and 3–4 are the second's. The entry tweens for panel k are the Menues pair 2k and 2k+1. The two
 * static flags record which area is selected, and HomeButton also reads them for its star label.
 * counter tracks the page of the first area only.
 */
using UnityEngine;

public class NextLevelSR : MonoBehaviour {
	
	public static bool isComunnitySelected;
	public static bool isSuperMarketSelected;
	private int counter;
	public GameObject[] AllLevelsMenu;
	public DG.Tweening.DOTweenAnimation[] Menues;
	
	void Awake()
	{

	}

	void Start () {
	
	
	}

	void Update () {
	
	}

	public void LoadNextLevMenu(){
		Debug.Log("in"+isComunnitySelected+">>"+isSuperMarketSelected);
		if (isComunnitySelected) {
			// counter is clamped to 2, so pressing next on the last page repeats the page-2
			// transition.
			counter++;
			if(counter > 2){
				counter = 2;
			}
			if(counter == 1){
				Menues[0].DOPlayBackwards();
				Menues[1].DOPlayBackwards();
				AllLevelsMenu[0].SetActive(false);
				AllLevelsMenu[1].SetActive(true);
				Menues[2].DORestart();
				Menues[3].DORestart();
			}
			else if(counter == 2){
				Menues[2].DOPlayBackwards();
				Menues[3].DOPlayBackwards();
				AllLevelsMenu[1].SetActive(false);
				AllLevelsMenu[2].SetActive(true);
				Menues[4].DORestart();
				Menues[5].DORestart();
			}
		} else if (isSuperMarketSelected) {
				Menues[6].DOPlayBackwards ();
				Menues[7].DOPlayBackwards ();
				AllLevelsMenu[3].SetActive (false);
				AllLevelsMenu[4].SetActive (true);
				Menues[8].DORestart ();
				Menues[9].DORestart ();
			Debug.Log("suepr");
		}
	} 

	public void LoadPrevLevMenu(){
		if (isComunnitySelected) {
			// counter is clamped at 0, so pressing previous on the first page repeats the page-0
			// transition.
			counter--;
			if(counter < 0){
				counter = 0;
			}
			if(counter == 0){
				Menues[2].DOPlayBackwards();
				Menues[3].DOPlayBackwards();
				AllLevelsMenu[0].SetActive(true);
				AllLevelsMenu[1].SetActive(false);
				Menues[0].DORestart();
				Menues[1].DORestart();
			}
			else if(counter== 1){
				Menues[4].DOPlayBackwards();
				Menues[5].DOPlayBackwards();
				AllLevelsMenu[1].SetActive(true);
				AllLevelsMenu[2].SetActive(false);
				Menues[2].DORestart();
				Menues[3].DORestart();
			}
		} else if (isSuperMarketSelected) {
				// Previous in the second area always returns to panel 3.
				Menues[8].DOPlayBackwards ();
				Menues[9].DOPlayBackwards ();
				AllLevelsMenu[3].SetActive (true);
				AllLevelsMenu[4].SetActive (false);
				Menues[6].DORestart ();
				Menues[7].DORestart ();
			Debug.Log("suepr in");
		}
	} 



	public void SelectLevArComunnity(){
		Menues[0].DORestart();
		Menues[1].DORestart();
		AllLevelsMenu[0].SetActive(true);
		AllLevelsMenu[1].SetActive(false);
		AllLevelsMenu[2].SetActive(false);
		AllLevelsMenu[3].SetActive(false);
		AllLevelsMenu[4].SetActive(false);
		isComunnitySelected = true;
		isSuperMarketSelected = false;
	}

	public void SelectLevArSuperMarket(){
		AllLevelsMenu[0].SetActive(false);
		AllLevelsMenu[1].SetActive(false);
		AllLevelsMenu[2].SetActive(false);
		AllLevelsMenu[3].SetActive(true);
		Menues[6].DORestart();
		Menues[7].DORestart();
		AllLevelsMenu[4].SetActive(false);
		isSuperMarketSelected = true;
		isComunnitySelected = false;
		Debug.Log ("out" + isComunnitySelected + ">>" + isSuperMarketSelected);
	}

	/// <summary>
	/// Plays every tween backwards and resets to the first page, so the first area opens on page 0
	/// next time.
	/// </summary>
	public void LevelBack(){

		for (int i = 0; i < Menues.Length; i++) {
			Menues[i].DOPlayBackwards();
		}
		counter = 0;
	}
}
