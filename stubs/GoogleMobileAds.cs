// Stand-in for the Google Mobile Ads plug-in's script: it shows no ad and reaches no server; it only
// says what it was asked.
using UnityEngine;

public class GoogleMobileAdsDemoScript : MonoBehaviour
{
	public void requestFullads()
	{
		Debug.Log("ads: interstitial requested");
	}

	public void ShowInterstitial()
	{
		Debug.Log("ads: asked to show the interstitial");
	}
}
