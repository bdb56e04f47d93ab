// Stand-in for the game's ad SDK (gameConfigs, LoadXML, WebViewTest): it writes which page's ad actions
// ran, or that more games would open; it never opens a web view.
using UnityEngine;

public class gameConfigs
{
	public static gameConfigs mee = new gameConfigs();

	public void runActions(string page, int times)
	{
		Debug.Log("[ads] " + page + " actions run (" + times + ")");
	}

	public static void moreGames()
	{
		Debug.Log("[ads] more games would open");
	}
}

public static class LoadXML
{
	public static string MENU_page = "MENU_page";
	public static string INGAME_page = "INGAME_page";
	public static string LEVELFAIL_page = "LEVELFAIL_page";
	public static string LEVELCOMPLETE_page = "LEVELCOMPLETE_page";
}

public static class WebViewTest
{
	public static bool ismoreGamesShowing;
}
