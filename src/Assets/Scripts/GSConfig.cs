public class GSConfig
{
	/// <summary>
	/// Leaderboard id passed to showLeaderboard when the menu's leaderboards button is released.
	/// </summary>
	public const string LB_1 = "LEADERBOARD_ID_PLACEHOLDER";
}
