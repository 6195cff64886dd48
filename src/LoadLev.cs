/*
 * Scene buttons for next level, retry and home, driven by Application.loadedLevel indices.
 */
using UnityEngine;

public class LoadLev : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	public void loadLevNext()
	{
		// Scene indices below 17 clear Destination's result flags and advance by one; index 17 and
		// above loads scene 0.
		if(Application.loadedLevel<17)
		{
		Destination.isLevelComplete=false;
			Destination.isLevelFailed=false;
			Application.LoadLevel(Application.loadedLevel+1);
			
		}else
		{
		Application.LoadLevel(0);}
	}
	
	public void retrylev()
	{
		Destination.isLevelComplete=false;
		Destination.isLevelFailed=false;
		Application.LoadLevel(Application.loadedLevel);
	}
	public void HomePage1()
	{
				Destination.isLevelComplete=false;
				Destination.isLevelFailed=false;
				// Home also clears the pause flag and unpauses audio before loading scene 0.
				PauseMenu.isPauseMenu=false;
				AudioListener.pause=false;
				Application.LoadLevel(0);
	}
	
}
