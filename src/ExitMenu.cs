/*
 * Escape toggles pauseAlert and the static isPauseMenu flag; closing the alert also sets
 * Time.timeScale back to 1.
 */
using UnityEngine;

public class ExitMenu : MonoBehaviour {

	public GameObject pauseAlert;

	public static bool isPauseMenu;
	// Use this for initialization
	void Awake(){
	   
	  
	
	}
	void Start () {
		
	   
	
	}
	
	// Update is called once per frame
	void Update () {
	   	  
		   if(Input.GetKeyUp(KeyCode.Escape))
	   {
		 // Nothing happens while pauseAlert is unassigned.
		 if(pauseAlert!=null && isPauseMenu==false)
		 {
			 pauseAlert.SetActive(true);
			 isPauseMenu=true;
		  }else if(pauseAlert!=null && isPauseMenu==true)
			{
				 Time.timeScale=1f;
				 
				 pauseAlert.SetActive(false);
				 isPauseMenu=false;
		 }
		   
		 }
	
}
}
