/*
 * Fills five ranked score labels once at start from the stored floats "BScore" through "BScore4",
 * or shows a single message in the sixth label when "BScore" is zero or below.
 */
using UnityEngine;
using UnityEngine.UI;
public class BestScoreSR : MonoBehaviour {
	public Text scoretext1;
	public Text scoretext2;
	public Text scoretext3;
	public Text scoretext4;
	public Text scoretext5;
	public Text scoretext6;
	// Use this for initialization
	void Start () {
	
		// A missing key reads as 0, so a fresh install takes this branch and blanks all five rank
		// labels.
		if(PlayerPrefs.GetFloat("BScore")<=0)
		{
			scoretext6.enabled=true;
			scoretext6.text=" NOT PLAY YET!";
			scoretext1.text=string.Empty;
			scoretext2.text=string.Empty;
			scoretext3.text=string.Empty;
			scoretext4.text=string.Empty;
			scoretext5.text=string.Empty;

			
		}else
		{
			scoretext6.enabled=false;
		   scoretext1.text="1.    "+PlayerPrefs.GetFloat("BScore");
		// Each lower rank is shown only when its own value is above zero; for example, BScore1 = 0
		// leaves label 2 empty, while ranks 3 to 5 are still checked separately.
		if(PlayerPrefs.GetFloat("BScore1")>0)
		{
		scoretext2.text="2.    "+PlayerPrefs.GetFloat("BScore1");
			}
		else
		{
			scoretext2.text=string.Empty;
			}
		if(PlayerPrefs.GetFloat("BScore2")>0)
		{
		 scoretext3.text="3.    "+PlayerPrefs.GetFloat("BScore2");
			}
		else{
				scoretext3.text=string.Empty;
			}
		if(PlayerPrefs.GetFloat("BScore3")>0)
		{
		scoretext4.text="4.    "+PlayerPrefs.GetFloat("BScore3");
			}
		else
		{
				scoretext4.text=string.Empty;
			}
		if(PlayerPrefs.GetFloat("BScore4")>0)
		{
		scoretext5.text="5.    "+PlayerPrefs.GetFloat("BScore4");
			}
		else{
				scoretext5.text=string.Empty;
			}
		}
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
