/*
 * Shows one button of the level grid. The object's name, Level<i>, picks which saved level it
 * reads, and Start sets the star sprites, lock image and best time from PlayerPrefs. The click
 * handler loads the gameplay scene (index 1) when the level is unlocked, passing the zero-based
 * level through LevelManager.CurrentLevCounter. The back handlers return to scene 0, and
 * HomeButton.isGamePageBack decides which panel is shown there.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelSelectionSR : MonoBehaviour {
    public int val;
	public Sprite[] StarSp;
	public Image star1;
	public Image star2;
	public Image star3;

	public Image lockImg;
	public GameObject levelName;
	private int totalStars;

	public Text bestTimeTxt;

	void Start () {
			

		// Only the i matching this object's name does anything. StarSp[0] marks an earned star and
		// StarSp[1] an empty one, so 2 saved stars shows two of the first and one of the second.
		for (int i = 1; i <= 25; i++) {
			if (gameObject.name == "Level" + i){
				if(PlayerPrefs.GetInt("Level"+i)==3){
					star1.sprite=StarSp[0];
					star2.sprite=StarSp[0];
					star3.sprite=StarSp[0];
				}else if(PlayerPrefs.GetInt("Level"+i)==2){
					star1.sprite=StarSp[0];
					star2.sprite=StarSp[0];
					star3.sprite=StarSp[1];
				}else if(PlayerPrefs.GetInt("Level"+i)==1){
					star1.sprite=StarSp[0];
					star2.sprite=StarSp[1];
					star3.sprite=StarSp[1];
				}else if(PlayerPrefs.GetInt("Level"+i)==0){
					star1.sprite=StarSp[1];
					star2.sprite=StarSp[1];
					star3.sprite=StarSp[1];
				}
			}

			// The best time is stored in seconds and shown as minutes : seconds. For example, 135
			// gives "Best Time - 02 : 15". Seconds are not zero-padded (65 gives "01 : 5"), and
			// times of 480 or more leave the text unchanged.
			if (PlayerPrefs.GetInt ("LevNo") >= i && gameObject.name == "Level" + i) {
				lockImg.gameObject.SetActive(false);
				levelName.SetActive(true);
				if(PlayerPrefs.GetInt ("LevBestTime"+i)!=0){
					bestTimeTxt.gameObject.SetActive(true);
				}
				if(PlayerPrefs.GetInt ("LevBestTime"+i)>0 && PlayerPrefs.GetInt ("LevBestTime"+i)<60){
					bestTimeTxt.text="Best Time - 00 : "+PlayerPrefs.GetInt ("LevBestTime"+i);
				}else if(PlayerPrefs.GetInt ("LevBestTime"+i)>=60 && PlayerPrefs.GetInt ("LevBestTime"+i)<120){
					bestTimeTxt.text="Best Time - 01 : "+(PlayerPrefs.GetInt ("LevBestTime"+i)-60);
				}else if(PlayerPrefs.GetInt ("LevBestTime"+i)>=120 && PlayerPrefs.GetInt ("LevBestTime"+i)<180){
					bestTimeTxt.text="Best Time - 02 : "+(PlayerPrefs.GetInt ("LevBestTime"+i)-120);
				}else if(PlayerPrefs.GetInt ("LevBestTime"+i)>=180 && PlayerPrefs.GetInt ("LevBestTime"+i)<240){
					bestTimeTxt.text="Best Time - 03 : "+(PlayerPrefs.GetInt ("LevBestTime"+i)-180);
				}else if(PlayerPrefs.GetInt ("LevBestTime"+i)>=240 && PlayerPrefs.GetInt ("LevBestTime"+i)<300){
					bestTimeTxt.text="Best Time - 04 : "+(PlayerPrefs.GetInt ("LevBestTime"+i)-240);
				}else if(PlayerPrefs.GetInt ("LevBestTime"+i)>=300 && PlayerPrefs.GetInt ("LevBestTime"+i)<360){
					bestTimeTxt.text="Best Time - 05 : "+(PlayerPrefs.GetInt ("LevBestTime"+i)-300);
				}else if(PlayerPrefs.GetInt ("LevBestTime"+i)>=360 && PlayerPrefs.GetInt ("LevBestTime"+i)<420){
					bestTimeTxt.text="Best Time - 06 : "+(PlayerPrefs.GetInt ("LevBestTime"+i)-360);
				}else if(PlayerPrefs.GetInt ("LevBestTime"+i)>=420 && PlayerPrefs.GetInt ("LevBestTime"+i)<480){
					bestTimeTxt.text="Best Time - 07 : "+(PlayerPrefs.GetInt ("LevBestTime"+i)-420);
				}

			} else if (PlayerPrefs.GetInt ("LevNo") < i && gameObject.name == "Level" + i && PlayerPrefs.GetInt("LevNo") != 0) {
				lockImg.gameObject.SetActive(true);
				levelName.SetActive(false);
			}
		}
	}
	
	void Update () {

	
	}

	public void LoadLev(int index){
		Debug.Log ("lev :" + index + " :: "+ PlayerPrefs.GetInt ("LevNo"));
		// index is zero-based, so level index+1 must be unlocked. From index 15 on (the second
		// area), the first area also needs 30 stars. A player with LevNo 0 can start only Level1,
		// at index 0.
		if (PlayerPrefs.GetInt ("LevNo") >= index+1 && index < 15) {

			Time.timeScale = 1;
			HomeButton.isGamePageBack = false;
			LevelManager.CurrentLevCounter = index;

			Application.LoadLevel (1);
			
		}else if(PlayerPrefs.GetInt ("LevNo") >= index+1 && index >= 15  && PlayerPrefs.GetInt("TotalStarsArea1") >= 30){
			Time.timeScale = 1;
			HomeButton.isGamePageBack = false;
			LevelManager.CurrentLevCounter = index;
			
			Application.LoadLevel (1);
		}else if(PlayerPrefs.GetInt ("LevNo") == 0 && gameObject.name == "Level1"){
			Time.timeScale = 1;
			HomeButton.isGamePageBack = false;
			LevelManager.CurrentLevCounter = 0;
			
			Application.LoadLevel (1);
		}
	}

	public void LevelBack(){
		Time.timeScale = 1;
		HomeButton.isGamePageBack = true;

		Application.LoadLevel (0);
	}

	public void BacktoHome(){
		Time.timeScale = 1;
		HomeButton.isGamePageBack = false;

		Application.LoadLevel (0);
	}
}
