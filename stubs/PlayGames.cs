// Stand-in for Google Play Games sign-in (GooglePlayGames), which Unity's Social API uses once it is
// activated. It reaches no server: sign-in succeeds only when user holds a name (the example host's
// setting PLAYGAMES_USER), and fails otherwise.
namespace GooglePlayGames
{
	public class PlayGamesPlatform
	{
		public static string user;
		internal static bool activated;

		public static void Activate()
		{
			activated = true;
		}

		internal static bool SignIn()
		{
			return activated && !string.IsNullOrEmpty(user);
		}
	}
}
