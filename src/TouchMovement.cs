using UnityEngine;

using CnControls;
public class TouchMovement : MonoBehaviour {


	Vector3 pos;
	// Use this for initialization
	void Start () {
		// Keeps the screen awake while playing.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
	
	// Update is called once per frame
	void Update () {
	
		moveUpdate ();
	}
	 public  void moveUpdate()
	{

		if(Application.platform==RuntimePlatform.Android && Input.touchCount>0)
		{
		// On Android this reads touch 0 while a finger is down; with none, the mouse position, which
		// holds the last touch.
		pos=Camera.main.ScreenToWorldPoint(new Vector3(Input.GetTouch (0).position.x, Input.GetTouch (0).position.y,1));
		}else	{
			pos=Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y,1));

		}
		transform.position=new Vector3(pos.x,pos.y,pos.z);
	
	}
	void OnMouseDrag() {
		// Dragging keeps the object's current height and depth from the camera, so it moves only
		// across the ground plane.
		float distance_to_screen = Camera.main.WorldToScreenPoint(gameObject.transform.position).z;
		Vector3 pos_move = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, distance_to_screen));
		transform.position = new Vector3(pos_move.x, transform.position.y, pos_move.z);
	}
}
