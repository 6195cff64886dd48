using UnityEngine;

public class Onanimationcompt : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	/// <summary>
	/// This is called when a menu tween finishes and freezes game time. The close and back handlers
	/// set Time.timeScale back to 1.
	/// </summary>
	public void oncomplision () {
		Time.timeScale = 0;
		Debug.Log("scale");
	}
}
