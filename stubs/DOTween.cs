// Stand-in for DOTween's DOTweenAnimation component (DG.Tweening): it moves nothing and keeps which
// way it was last played, "forward" or "backward", for the example host to show.
using UnityEngine;

namespace DG.Tweening
{
	public class DOTweenAnimation : MonoBehaviour
	{
		public string played = "";

		public void DORestart()
		{
			played = "forward";
		}

		public void DOPlayBackwards()
		{
			played = "backward";
		}
	}
}
