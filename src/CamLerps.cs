using UnityEngine;

/// <summary>
/// The menu camera. The buttons that head it to the main view, to an area, or back to the
/// showroom call these; OncomptSR hides the showroom vehicles while either flag holds.
/// </summary>
public class CamLerps : MonoBehaviour {

	public static bool isCamLerptoMain;
	public static bool isAreaSelected;

	public void CamLerptoMain () {
		isCamLerptoMain = true;
	}

	public void AreaSelected () {
		isAreaSelected = true;
	}

	public void CamLerptoShowroom () {
		isCamLerptoMain = false;
		isAreaSelected = false;
	}
}
