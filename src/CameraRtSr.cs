/*
 * Tracks whether a pointer is held down on this UI element, exposing it in the public pressing
 * field: true on pointer down, false on pointer up.
 */
using UnityEngine;
using UnityEngine.UI;
using CnControls;
using DG.Tweening;
using UnityStandardAssets.ImageEffects;
public class CameraRtSr : MonoBehaviour,UnityEngine.EventSystems.IPointerDownHandler, UnityEngine.EventSystems.IPointerUpHandler{

	 public bool pressing;
	 

	void Start () {
	
	}
	
	void Update () {
	
		
	}
	public void OnPointerDown(UnityEngine.EventSystems.PointerEventData eventData)
	{
		pressing=true;
		
	}
	public  void OnPointerUp(UnityEngine.EventSystems.PointerEventData eventData)
	{
		pressing=false;

	}
}
