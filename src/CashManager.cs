/*
 * Awards coins at level end. CashMenu first rates the run's timer into a 0–3 value per level and
 * keeps the lowest whole-second time as that level's best, then adds a bonus to the "Tcoins"
 * total. Level keys use CurrentLevCounter + 1, so counter 0 writes "Level1" and "LevBestTime1".
 */
using UnityEngine;
using UnityEngine.UI;
using CnControls;


public class CashManager : MonoBehaviour {
	
	int totalCash;
	public ScoreManager cashmr;
	int bonusCash;
	public static bool isNosUsed;
	
	
	public static bool isCashMenu;
	
	
	void Start () {
	
		cashmr=(ScoreManager)FindObjectOfType(typeof(ScoreManager));
		// A total of zero or below, including a missing key, is reset to 200 stored coins.
		if(PlayerPrefs.GetInt("Tcoins")<=0)
		{
			totalCash=200;
			PlayerPrefs.SetInt("Tcoins",totalCash);
		}
		bonusCash=0;
		
	}
	
	void Update () {
	
	}
	
	public void CashMenu()
	{
		
		calculateTime();
		
		// A stored best of 0 never passes this test, so the else branch records the first time.
		if(PlayerPrefs.GetInt("LevBestTime"+(LevelManager.CurrentLevCounter+1))>(int)cashmr.timer)
		{
			PlayerPrefs.SetInt("LevBestTime"+(LevelManager.CurrentLevCounter+1),(int)cashmr.timer);
			
		}
		else if(PlayerPrefs.GetInt("LevBestTime"+(LevelManager.CurrentLevCounter+1))==0)
		{
			PlayerPrefs.SetInt("LevBestTime"+(LevelManager.CurrentLevCounter+1),(int)cashmr.timer);
			
			
		}
		// The value read here was just written by calculateTime, so this +10 applies when the
		// timer was at most 75.
		if(PlayerPrefs.GetInt("Level"+(LevelManager.CurrentLevCounter+1))>=2)
		{
			bonusCash+=10;
			
		}
		
		if(cashmr.timer<=60)
		{
			bonusCash+=10;
			
		}
		
		// Example: counter 5 with timer 50 adds 10 + 10 + 50 = 70; counters of 30 and above get no
		// tier bonus.
		if(LevelManager.CurrentLevCounter<10)
				{
			bonusCash+=50;
			
		}else if(LevelManager.CurrentLevCounter>=10 && LevelManager.CurrentLevCounter <20)
				{
		bonusCash+=75;
			
		}else if(LevelManager.CurrentLevCounter>=20 && LevelManager.CurrentLevCounter<30)
				{
		bonusCash+=100;
		}
		
		print ("Cash :"+bonusCash+">"+PlayerPrefs.GetInt("Tcoins"));
		
		totalCash=PlayerPrefs.GetInt("Tcoins")+bonusCash;
		PlayerPrefs.SetInt("Tcoins",totalCash);
	}
	/// <summary>
	/// The timer maps as follows: up to 60 gives 3, up to 75 gives 2, up to 90 gives 1, and above
	/// 90 gives 0. The float is compared directly, so 60.5 gives 2.
	/// </summary>
	public void calculateTime()
	{
		if(cashmr.timer<=60)
		{
			PlayerPrefs.SetInt("Level"+(LevelManager.CurrentLevCounter+1),3);
		}else if(cashmr.timer>60 && cashmr.timer<=75)
		{
			PlayerPrefs.SetInt("Level"+(LevelManager.CurrentLevCounter+1),2);
			
		}else if(cashmr.timer>75 && cashmr.timer<=90)
		{
			PlayerPrefs.SetInt("Level"+(LevelManager.CurrentLevCounter+1),1);
		}else if(cashmr.timer>90)
		{
			PlayerPrefs.SetInt("Level"+(LevelManager.CurrentLevCounter+1),0);
		}
	}
	
	
	
	public void showCashStoreMenu()
	{
		
		
	}
}
