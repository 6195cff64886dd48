/*
 * Handles the in-level pause, options, reload and scene-load buttons. Its static flags are reset
 * in Awake on each scene load. vehicleSoundIndex and gameSoundIndex are one-shot requests that
 * HomeButton.Update applies and clears.
 */
using UnityEngine;
using DG.Tweening;

public class PauseMenu : MonoBehaviour
{
    public GameObject pauseObj;
    public static bool isPauseMenu;
    public GameObject soundObj;
	public static bool isOptionMenu;

	public static int vehicleSoundIndex;
	public static int gameSoundIndex;

    void Awake()
    {
        isPauseMenu = false;
		isOptionMenu = false;
		vehicleSoundIndex = 0;
		gameSoundIndex = 0;
    }


    void Update()
    {

    }

    /// <summary>
    /// Clears the win and fail flags and restores time and audio before reloading, because these
    /// statics outlive the scene.
    /// </summary>
    public void ReloadLev()
    {
        Time.timeScale = 1;
        Destination.isLevelComplete = false;
        Destination.isLevelFailed = false;
        AudioListener.pause = false;
        Application.LoadLevel(Application.loadedLevel);
    }


    public void LoadLev(int index)
    {
        Time.timeScale = 1;
        Destination.isLevelComplete = false;
        Destination.isLevelFailed = false;
        isPauseMenu = false;
        AudioListener.pause = false;
        Application.LoadLevel(index);
    }

    public void pauseMenu()
    {
        // Pausing is refused once the level is won or failed. Only audio is paused here, and
        // timeScale is left unchanged.
        if (pauseObj != null && Destination.isLevelComplete == false && Destination.isLevelFailed == false)
        {
            pauseObj.SetActive(true);
            isPauseMenu = true;
            AudioListener.pause = true;
        }
    }

    public void ResumeMenu()
    {
        if (pauseObj != null)
        {
            Time.timeScale = 1;
            pauseObj.SetActive(false);
            isPauseMenu = false;
            AudioListener.pause = false;
        }
    }

    public void optionMenu()
    {
        if (soundObj != null)
        {
			// Restores normal time, then restarts the sound panel tween held by LevelManager.
			Time.timeScale = 1;
            soundObj.SetActive(true);
			LevelManager.StaticInstance.SoundAnimObj.DORestart ();
			isOptionMenu = true; 
        }
    }
}
