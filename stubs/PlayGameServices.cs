// Stand-in for prime31's Play Game Services plug-in: signs in locally, keeps the best score per
// leaderboard, and writes what it would show.
using System.Collections.Generic;
using UnityEngine;

public enum GPGLeaderboardTimeScope
{
	AllTime
}

public static class PlayGameServices
{
	static bool signedIn;
	static Dictionary<string, long> best = new Dictionary<string, long>();

	public static bool isSignedIn()
	{
		return signedIn;
	}

	public static void authenticate()
	{
		signedIn = true;
		Debug.Log("[Play Games] signed in");
	}

	public static void showAchievements()
	{
		Debug.Log("[Play Games] achievements shown");
	}

	public static void submitScore(string leaderboardId, long score)
	{
		if (!best.ContainsKey(leaderboardId) || best[leaderboardId] < score)
		{
			best[leaderboardId] = score;
		}
		Debug.Log("[Play Games] " + score + " submitted to " + leaderboardId);
	}

	public static void showLeaderboard(string leaderboardId, GPGLeaderboardTimeScope timeScope)
	{
		best.TryGetValue(leaderboardId, out long score);
		Debug.Log("[Play Games] leaderboard " + leaderboardId + ", best " + score);
	}
}
