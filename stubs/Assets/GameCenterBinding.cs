// Stand-in for the Game Center plug-in binding (iOS). Game Center is a sign-in service and is not
// rebuilt: the stand-in only tells, on the player's output, which view was asked for.
using UnityEngine;

public enum GameCenterLeaderboardTimeScope { Today, Week, AllTime }

public static class GameCenterBinding
{
	public static void showAchievements()
	{
		Engine.output.WriteLine("Game Center: achievements");
	}

	public static void showLeaderboardWithTimeScope(GameCenterLeaderboardTimeScope timeScope)
	{
		Engine.output.WriteLine("Game Center: leaderboard " + timeScope);
	}
}
