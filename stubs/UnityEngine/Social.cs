// Stand-in for UnityEngine.Social (Unity is not rebuilt here): the sign-in service is not rebuilt,
// so each screen it would show is printed.
namespace UnityEngine
{
	public static class Social
	{
		public static void ShowAchievementsUI ()
		{
			Debug.Log ("Social: achievements shown");
		}

		public static void ShowLeaderboardUI ()
		{
			Debug.Log ("Social: leaderboard shown");
		}
	}
}
