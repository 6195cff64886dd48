/*
 * Detects a vehicle parked in a bay using four trigger zones named Left, Right, Up and Down, which
 * share static flags. Left and Right set their flag when a "Front"-tagged collider enters; Up and
 * Down need "Rear". With all four set, the shared material turns green. When the player's
 * rigidbody speed is at most 0.2, the level completes, or in free ride the next level loads.
 */
using UnityEngine;
using CnControls;


public class ParkDestination : MonoBehaviour {
	
	
	/// <summary>
	/// These flags are static, so every zone instance shares them; Awake clears them when a scene
	/// loads.
	/// </summary>
	public static bool isLeft,isRight,isUp,isDown;
	public  GameObject levcompObj;
	public Material parkhereObj;
	public GameObject playerObj;
	Rigidbody rigid;
	public GameObject ringObj;
	public LevelManager levelMnObj;
	public CashManager cashmanagerObj;
	public ScoreManager timerObj;
	void Awake()
	{
		isLeft=false;
		isRight=false;
		isUp=false;
		isDown=false;
	
	}
	
	void Start () {
		
		parkhereObj.color=Color.cyan;
		// Requires an RCCCarControllerV2 in the scene; its rigidbody supplies the speed check.
		playerObj=FindObjectOfType<RCCCarControllerV2>().gameObject;
		
	levelMnObj=(LevelManager)FindObjectOfType(typeof(LevelManager));
	cashmanagerObj=(CashManager)FindObjectOfType(typeof(CashManager));
	timerObj=(ScoreManager)FindObjectOfType(typeof(ScoreManager));
		rigid=playerObj.GetComponent<Rigidbody>();
		ringObj=GameObject.FindGameObjectWithTag("Ring");
	}
	
	void Update () {
		
		if(isLeft==true && isRight==true && isUp==true && isDown==true )
		{
			parkhereObj.color=Color.green;
			// Once levcompObj is active, later frames skip this block, so completion runs only one
			// time.
			if(levcompObj!=null && levcompObj.activeSelf==false && levelMnObj.FillCompt.activeSelf==false  ){
			if(rigid.velocity.magnitude<=0.2f)
			{
			if(levcompObj!=null   && 	Destination.isLevelFailed==false  && HomeButton.isFreeRideActive ==false)
			{
				cashmanagerObj.CashMenu ();
				levcompObj.SetActive(true);
					SoundController.Static.PlayLevlComptSound ();
					timerObj.timeIndicatorStop();
					
					Destination.isLevelComplete=true;
				// "LevNo" only grows: finishing counter 4 stores 6 unless a higher value is
				// already saved.
				if(PlayerPrefs.GetInt("LevNo")<LevelManager.CurrentLevCounter+2 )
				{
					
					PlayerPrefs.SetInt("LevNo",LevelManager.CurrentLevCounter+2);
				}
				}
				else if(PauseMenu.isPauseMenu==false && Destination.isLevelFailed ==false &&  HomeButton.isFreeRideActive ==true  )
				{
					
				
					levelMnObj.LoadNext();
					
				}
			}

		}
		}
		
		// If any zone is empty, the material reverts to cyan and the ring is hidden again every
		// frame.
		if(isLeft==false || isRight==false || isUp==false ||isDown==false)
		{
			parkhereObj.color=Color.cyan;
			if(ringObj!=null)
			{
				ringObj.SetActive(false);

			}
			
			}
	}
	
	void OnTriggerEnter(Collider other)
	{
		
		if(this.gameObject.name=="Left" && this.gameObject.tag=="Front" && other.gameObject.tag=="Front"){
		
			isLeft=true;
			
		}else if(this.gameObject.name=="Right" && this.gameObject.tag=="Front"  && other.gameObject.tag=="Front" ){
			isRight=true;
			
		}else if(this.gameObject.name=="Up" && this.gameObject.tag=="Rear" && other.gameObject.tag=="Rear"){
			isUp=true;
			
		}else if(this.gameObject.name=="Down"  && this.gameObject.tag=="Rear" &&  other.gameObject.tag=="Rear"){
			isDown=true;
			
		}
		Debug.Log("Enter:"+isLeft+">"+isRight+">"+isUp+">"+isDown);
	}
	/// <summary>
	/// Exit matches on the zone name alone, so any collider leaving a zone clears that zone's flag.
	/// </summary>
	void OnTriggerExit(Collider other)
	{
		
		if(this.gameObject.name=="Left"){
			isLeft=false;
		}else if(this.gameObject.name=="Right"){
			isRight=false;
		}else if(this.gameObject.name=="Up"){
			isUp=false;
		}else if(this.gameObject.name=="Down"){
			isDown=false;
		}
	}
}
