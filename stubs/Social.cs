// Stand-in for the Unity engine's Social API (UnityEngine.Social), with Google Play Games behind it
// (PlayGames.cs): sign-in answers at once, achievements reported or shown are written out.
using System;

namespace UnityEngine
{
	public static class Social
	{
		public static LocalUser localUser = new LocalUser();

		public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			Debug.Log("Social.ReportProgress " + achievementID + " " + progress);
			callback(localUser.authenticated);
		}

		public static void ShowAchievementsUI()
		{
			Debug.Log("Social.ShowAchievementsUI");
		}
	}

	public class LocalUser
	{
		public string userName = "";
		public bool authenticated;

		public void Authenticate(Action<bool> callback)
		{
			authenticated = GooglePlayGames.PlayGamesPlatform.SignIn();
			userName = authenticated ? GooglePlayGames.PlayGamesPlatform.user : "";
			Debug.Log(authenticated ? "signed in as " + userName : "sign-in failed");
			callback(authenticated);
		}
	}
}
