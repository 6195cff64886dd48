using UnityEngine;

public class BIkeRotation : MonoBehaviour {
	
	public Transform target;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Orbits the target at 2 degrees per second, in the negative direction.
		transform.RotateAround(target.position,Vector3.up,-2f*Time.deltaTime);
	}
}
