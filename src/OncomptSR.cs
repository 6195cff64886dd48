/*
 * Shows exactly one of five vehicles, chosen by the stored "biketype" integer, when onAnimCompt is
 * called. It hides the other four and snaps their height to carHeight. Update undoes this display:
 * when either CamLerps flag is set, it hides all five and lifts each one back to carHeight. As a
 * result, the next onAnimCompt starts with every hidden vehicle at a known height. Vehicles must
 * hold at least five entries, because indices 0 to 4 are used directly.
 */
using UnityEngine;
using CnControls;

public class OncomptSR : MonoBehaviour {
	/// <summary>
	/// Entry n is the vehicle shown when "biketype" equals n.
	/// </summary>
	public GameObject[] Vehicles;
	/// <summary>
	/// World Y given to hidden vehicles; only the Y component is replaced.
	/// </summary>
	float carHeight=30.08f;
	
	void Start () {
	
	}
	

	void Update () {
	// While the camera is heading to the main view or an area is selected, every vehicle is hidden
	// and lifted back to carHeight; the activeSelf check limits this to the first frame after one was
	// shown.
	if(CamLerps.isCamLerptoMain==true|| CamLerps.isAreaSelected==true)
		{
			if(Vehicles[0].activeSelf ||Vehicles[1].activeSelf||Vehicles[2].activeSelf||Vehicles[3].activeSelf||Vehicles[4].activeSelf)
			{
				Vehicles[0].SetActive(false);
				Vehicles[1].SetActive(false);
				Vehicles[2].SetActive(false);
				Vehicles[3].SetActive(false);
				Vehicles[4].SetActive(false);
				
				
				// X and Z are read back from each transform, so a vehicle keeps its ground
				// position and only its height changes.
				Vehicles[0].transform.position=new Vector3(Vehicles[0].transform.position.x,carHeight,Vehicles[0].transform.position.z);
			  Vehicles[1].transform.position=new Vector3(Vehicles[1].transform.position.x,carHeight,Vehicles[1].transform.position.z);
			   Vehicles[2].transform.position=new Vector3(Vehicles[2].transform.position.x,carHeight,Vehicles[2].transform.position.z);
			    Vehicles[3].transform.position=new Vector3(Vehicles[3].transform.position.x,carHeight,Vehicles[3].transform.position.z);
			    Vehicles[4].transform.position=new Vector3(Vehicles[4].transform.position.x,carHeight,Vehicles[4].transform.position.z);
			  
			}
		
		}
	}
	 /// <summary>
	 /// Each branch activates Vehicles[biketype] and resets the height of the other four. Example:
	 /// biketype 2 activates Vehicles[2], deactivates 0, 1, 3 and 4, and sets their Y to 30.08. The
	 /// key is re-read in each condition.
	 /// </summary>
	 public void onAnimCompt()
	{
		// A missing "biketype" key reads as 0, so Vehicles[0] is shown by default.
		if(PlayerPrefs.GetInt("biketype")==0)
		{
			Vehicles[0].SetActive(true);
			Vehicles[1].SetActive(false);
			Vehicles[2].SetActive(false);
			Vehicles[3].SetActive(false);
			Vehicles[4].SetActive(false);
			
			// The vehicle being shown is not moved, so it keeps whatever height it already had.
			Vehicles[1].transform.position=new Vector3(Vehicles[1].transform.position.x,carHeight,Vehicles[1].transform.position.z);
			Vehicles[2].transform.position=new Vector3(Vehicles[2].transform.position.x,carHeight,Vehicles[2].transform.position.z);
			Vehicles[3].transform.position=new Vector3(Vehicles[3].transform.position.x,carHeight,Vehicles[3].transform.position.z);
			Vehicles[4].transform.position=new Vector3(Vehicles[4].transform.position.x,carHeight,Vehicles[4].transform.position.z);

		}
		else if(PlayerPrefs.GetInt("biketype")==1)
		{
			Vehicles[1].SetActive(true);
			Vehicles[0].SetActive(false);
			Vehicles[2].SetActive(false);
			Vehicles[3].SetActive(false);
			Vehicles[4].SetActive(false);
			
			Vehicles[0].transform.position=new Vector3(Vehicles[0].transform.position.x,carHeight,Vehicles[0].transform.position.z);
			Vehicles[2].transform.position=new Vector3(Vehicles[2].transform.position.x,carHeight,Vehicles[2].transform.position.z);
			Vehicles[3].transform.position=new Vector3(Vehicles[3].transform.position.x,carHeight,Vehicles[3].transform.position.z);
			Vehicles[4].transform.position=new Vector3(Vehicles[4].transform.position.x,carHeight,Vehicles[4].transform.position.z);
		
		}
		
		else if(PlayerPrefs.GetInt("biketype")==2)
		{
			Vehicles[2].SetActive(true);
			Vehicles[1].SetActive(false);
			Vehicles[0].SetActive(false);
			Vehicles[3].SetActive(false);
			Vehicles[4].SetActive(false);
			
			Vehicles[0].transform.position=new Vector3(Vehicles[0].transform.position.x,carHeight,Vehicles[0].transform.position.z);
			Vehicles[1].transform.position=new Vector3(Vehicles[1].transform.position.x,carHeight,Vehicles[1].transform.position.z);
			Vehicles[3].transform.position=new Vector3(Vehicles[3].transform.position.x,carHeight,Vehicles[3].transform.position.z);
			Vehicles[4].transform.position=new Vector3(Vehicles[4].transform.position.x,carHeight,Vehicles[4].transform.position.z);
	
		}
		else if(PlayerPrefs.GetInt("biketype")==3)
		{
			Vehicles[3].SetActive(true);
			Vehicles[1].SetActive(false);
			Vehicles[2].SetActive(false);
			Vehicles[0].SetActive(false);
			Vehicles[4].SetActive(false);
			
			Vehicles[0].transform.position=new Vector3(Vehicles[0].transform.position.x,carHeight,Vehicles[0].transform.position.z);
			Vehicles[2].transform.position=new Vector3(Vehicles[2].transform.position.x,carHeight,Vehicles[2].transform.position.z);
			Vehicles[1].transform.position=new Vector3(Vehicles[1].transform.position.x,carHeight,Vehicles[1].transform.position.z);
			Vehicles[4].transform.position=new Vector3(Vehicles[4].transform.position.x,carHeight,Vehicles[4].transform.position.z);
	
		}
		else if(PlayerPrefs.GetInt("biketype")==4)
		{
			Vehicles[4].SetActive(true);
			Vehicles[1].SetActive(false);
			Vehicles[2].SetActive(false);
			Vehicles[3].SetActive(false);
			Vehicles[0].SetActive(false);
			
			
			Vehicles[0].transform.position=new Vector3(Vehicles[0].transform.position.x,carHeight,Vehicles[0].transform.position.z);
			Vehicles[2].transform.position=new Vector3(Vehicles[2].transform.position.x,carHeight,Vehicles[2].transform.position.z);
			Vehicles[3].transform.position=new Vector3(Vehicles[3].transform.position.x,carHeight,Vehicles[3].transform.position.z);
			Vehicles[1].transform.position=new Vector3(Vehicles[1].transform.position.x,carHeight,Vehicles[1].transform.position.z);
		
		}

		
		}
		
}
