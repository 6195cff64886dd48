using UnityEngine;
using UnityEngine.UI;

public class ReverseGearSR : MonoBehaviour{
		public static bool isReverseGear;
	public Sprite[] gearSP;
	public GameObject playerObj;
	Rigidbody rigid;
	// Use this for initialization
	void Start () {
	
			playerObj=FindObjectOfType<RCCCarControllerV2>().gameObject;
		// The flag is static, so each scene starts in forward gear to match the button's sprite.
		isReverseGear=false;
		rigid=playerObj.GetComponent<Rigidbody>();
	}
	public void showReverse()
	{
		// The gear can only be toggled below speed 1, and the button sprite is swapped to match
		// it: gearSP[1] for reverse, gearSP[0] for forward.
		if(rigid.velocity.magnitude<1f){
		
		if(isReverseGear==false)
		{
		  gameObject.GetComponent<Button>().image.sprite=gearSP[1];
		isReverseGear=true;
			}else
			{
					 gameObject.GetComponent<Button>().image.sprite=gearSP[0];
					isReverseGear=false;
			}
		}
	}
	
}
