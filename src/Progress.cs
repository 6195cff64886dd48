/*
 * Draws an IMGUI bar at pos with the given size. The empty texture covers the box, and an inner
 * group clips the full texture to barDisplay times the width; for example, 0.5 of 200 shows 100
 * pixels.
 */
using UnityEngine;
using CnControls;

public class Progress : MonoBehaviour {
	
public  float barDisplay; //between 0 and 1
	public Vector2 pos= new Vector2(100,40);
	public Vector2 size= new Vector2(200,100);
	public Texture2D emptyTex;
	public Texture2D fullTex;
	public RCCCarControllerV2 bikecontrolObj;
	
	
	void OnGUI() {
		GUI.skin.label.normal.textColor=Color.white;
		//draw the background
		GUI.BeginGroup (new Rect(pos.x, pos.y, size.x, size.y));
		GUI.Box (new Rect(0,0, size.x, size.y),  emptyTex);
		
		GUI.BeginGroup (new Rect(0,0,size.x* barDisplay, size.y));
		GUI.Box(new Rect(0,0,size.x,size.y),fullTex);
		GUI.EndGroup ();
		GUI.EndGroup ();
		bikecontrolObj=FindObjectOfType<RCCCarControllerV2>();
		
		
	}
	
	void Update () {

	}
}
