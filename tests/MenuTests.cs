using UnityEngine;
using Xunit;

public class MenuTests
{
	/// <summary>
	/// Each step waits 3 s because the selection buttons ignore another tap sooner than that (see
	/// the 2.9 s tap below).
	/// </summary>
	static Play Selection(System.Action before = null)
	{
		Play menu = new Play("Menu", before);
		menu.Do("wait 2");
		menu.Tap("Menuplay");
		menu.Do("wait 3");
		return menu;
	}

	static void Step(Play menu, string button)
	{
		menu.Tap(button);
		menu.Do("wait 3");
	}

	/// <summary>
	/// Only the left edge must be inside the width, while any vertical overlap counts, so a rect
	/// hanging off the right still reads as on screen.
	/// </summary>
	static bool OnScreen(Play menu, string name)
	{
		Rect r = menu.RectOf(name);
		return r.x >= 0f && r.x < Screen.width && r.y + r.height > 0f && r.y < Screen.height;
	}

	[Fact]
	public void OpeningTheMenuSavesFirstRunDefaultsAndBringsPlayIn()
	{
		Play menu = new Play("Menu");
		menu.Do("wait 2");
		// First-run defaults are 3 keys and horses 2 to 6 locked, stored as the string "false".
		Assert.Equal(3, PlayerPrefs.GetInt(GameEnums.keysNumber));
		foreach (string key in new[] { GameEnums.Char2Unlocked, GameEnums.Char3Unlocked, GameEnums.Char4Unlocked, GameEnums.Char5Unlocked, GameEnums.Char6Unlocked })
		{
			Assert.Equal("false", PlayerPrefs.GetString(key));
		}
		// Play ends its slide-in at (1024, 208), within a pixel.
		Assert.Equal(1024f, menu.RectOf("Menuplay").x, 1f);
		Assert.Equal(208f, menu.RectOf("Menuplay").y, 1f);
		Assert.Equal("0", GameObject.Find("CoinsText_HS").GetComponent<GUIText>().text);
		Assert.Contains("queryInventorySucceededEvent", menu.Out);
		Assert.Contains("[ads] MENU_page actions run", menu.Out);
	}

	[Fact]
	public void PlayShowsTheSelectionBoardWhereNextPreviousAndHomeStep()
	{
		Play menu = Selection();
		Assert.False(OnScreen(menu, "Menuplay"));
		Assert.True(OnScreen(menu, "selectHorseBoard"));
		Assert.Contains("[ads] LEVELCOMPLETE_page actions run", menu.Out);
		Step(menu, "next");
		Assert.Equal(2, HorseSelectionTween.horseIndex);
		Assert.True(OnScreen(menu, "CharCost1"));
		Assert.False(OnScreen(menu, "CharCost0"));
		// Horse 2 is locked, so its price shows and Play dims to alpha 0.2. Going back to horse 1
		// restores 0.5.
		Assert.Equal(0.2f, GameObject.Find("Selectionplay").guiTexture.color.a, 3);
		Step(menu, "previous");
		Assert.Equal(1, HorseSelectionTween.horseIndex);
		Assert.Equal(0.5f, GameObject.Find("Selectionplay").guiTexture.color.a, 3);
		Step(menu, "SelectionHome");
		Assert.True(OnScreen(menu, "Menuplay"));
		Assert.False(OnScreen(menu, "Selectionplay"));
	}

	[Fact]
	public void NextAndPreviousWaitThreeSecondsAndStopAtTheEnds()
	{
		Play menu = Selection();
		Step(menu, "previous");
		Assert.Equal(1, HorseSelectionTween.horseIndex);
		menu.Tap("next");
		menu.Do("wait 2.9");
		// Only 2.9 s after the last tap, so this tap is ignored and the index stays 2.
		menu.Tap("next");
		Assert.Equal(2, HorseSelectionTween.horseIndex);
		menu.Do("wait 0.1");
		for (int i = 0; i < 5; i++)
		{
			Step(menu, "next");
		}
		// Five more steps from 2 would reach 7, but the index stops at 6.
		Assert.Equal(6, HorseSelectionTween.horseIndex);
	}

	[Fact]
	public void APriceExactlyMetBuysTheHorse()
	{
		// Horse 2 costs 10000. An exact balance buys it and leaves 0, while 9999 (the next test)
		// buys nothing.
		Play menu = Selection(() => PlayerPrefs.SetInt(GameEnums.totalCoinsNSR, 10000));
		Step(menu, "next");
		menu.Tap("CharCost1");
		Assert.Equal("true", PlayerPrefs.GetString(GameEnums.Char2Unlocked));
		Assert.Equal(0, PlayerPrefs.GetInt(GameEnums.totalCoinsNSR));
		Assert.Equal("0", GameObject.Find("CoinsText_HS").GetComponent<GUIText>().text);
		Assert.Null(GameObject.Find("CharCost1"));
		Assert.Equal(0.5f, GameObject.Find("Selectionplay").guiTexture.color.a, 3);
	}

	[Fact]
	public void OneCoinShortBuysNothing()
	{
		Play menu = Selection(() => PlayerPrefs.SetInt(GameEnums.totalCoinsNSR, 9999));
		Step(menu, "next");
		menu.Tap("CharCost1");
		Assert.Equal("false", PlayerPrefs.GetString(GameEnums.Char2Unlocked));
		Assert.Equal(9999, PlayerPrefs.GetInt(GameEnums.totalCoinsNSR));
		Assert.NotNull(GameObject.Find("CharCost1"));
	}

	[Fact]
	public void PlayOnAnUnlockedHorseLoadsTheGameWithThatHorse()
	{
		Play menu = Selection(() => PlayerPrefs.SetString(GameEnums.Char2Unlocked, "true"));
		Step(menu, "next");
		menu.Tap("Selectionplay");
		menu.Do("wait 0.1");
		// Index 2 selects Player2, and the loading scene then opens Game with that horse.
		Assert.Equal("Player2", characterSelTween.charSelected);
		Assert.Equal("Game", Loading.levelName);
		Assert.Contains("[scene] LoadingScene loaded", menu.Out);
		Assert.NotNull(GameObject.Find("Player2").GetComponent<PlyerMStright>());
	}

	[Fact]
	public void PlayOnALockedHorseLoadsNothing()
	{
		Play menu = Selection();
		Step(menu, "next");
		menu.Tap("Selectionplay");
		menu.Do("wait 0.1");
		Assert.DoesNotContain("LoadingScene", menu.Out);
		Assert.NotNull(GameObject.Find("Menuplay"));
	}

	[Fact]
	public void TheStoreGoesToBillingWhichAnswersUnpaid()
	{
		Play menu = new Play("Menu");
		menu.Do("wait 2");
		Step(menu, "MenuStore");
		menu.Tap("BuyHorses");
		menu.Tap("BuyNoAds");
		Assert.Contains("[billing] com.daldalor.runhorserun.unlockallhorses: not paid", menu.Out);
		Assert.Contains("[billing] com.daldalor.runhorserun.noads: not paid", menu.Out);
		// Entering the store queries the inventory again. Unpaid answers leave both unlocks
		// untouched.
		Assert.True(menu.Count("queryInventorySucceededEvent") > 1);
		Assert.Equal("false", PlayerPrefs.GetString(GameEnums.Char2Unlocked));
		Assert.Equal("", PlayerPrefs.GetString(GameEnums.NoAdsDone));
		Step(menu, "StoreHome");
		Assert.True(OnScreen(menu, "Menuplay"));
		Assert.False(OnScreen(menu, "BuyHorses"));
	}

	[Fact]
	public void ACompletedPurchaseUnlocksAndHidesItsButton()
	{
		Play menu = Selection();
		Step(menu, "SelectionStore");
		Assert.True(OnScreen(menu, "BuyHorses"));
		// The horse pack unlocks every horse up to 7 and removes its own button, and noads
		// likewise.
		GoogleIAB.completePurchase("com.daldalor.runhorserun.unlockallhorses");
		GoogleIAB.completePurchase("com.daldalor.runhorserun.noads");
		Assert.Equal("true", PlayerPrefs.GetString(GameEnums.Char2Unlocked));
		Assert.Equal("true", PlayerPrefs.GetString(GameEnums.Char7Unlocked));
		Assert.Equal("true", PlayerPrefs.GetString(GameEnums.NoAdsDone));
		Assert.Null(GameObject.Find("BuyHorses"));
		Assert.Null(GameObject.Find("BuyNoAds"));
	}

	[Fact]
	public void SettingsOpenAndGoHome()
	{
		Play menu = new Play("Menu");
		menu.Do("wait 2");
		Step(menu, "MenuSetting");
		Assert.True(OnScreen(menu, "SettingsBoard"));
		Assert.False(OnScreen(menu, "Menuplay"));
		Step(menu, "SettingsHome");
		Assert.True(OnScreen(menu, "Menuplay"));
		Assert.False(OnScreen(menu, "SettingsBoard"));
	}

	[Fact]
	public void AchievementsAndLeaderboardsSignInFirstThenShow()
	{
		Play menu = new Play("Menu");
		menu.Do("wait 2");
		// Submitted first so the leaderboard has a best to report. The first achievements tap only
		// signs in.
		PlayGameServices.submitScore(GSConfig.LB_1, 123456789);
		menu.Tap("acchivements");
		Assert.Contains("[Play Games] signed in", menu.Out);
		Assert.DoesNotContain("achievements shown", menu.Out);
		menu.Tap("acchivements");
		menu.Tap("leaderboards");
		Assert.Contains("[Play Games] achievements shown", menu.Out);
		Assert.Contains("[Play Games] leaderboard " + GSConfig.LB_1 + ", best 123456789", menu.Out);
	}

	[Fact]
	public void MoreGamesButtonsReachTheAdSdk()
	{
		Play menu = new Play("Menu");
		menu.Do("wait 2");
		menu.Tap("moregames");
		Step(menu, "MenuSetting");
		menu.Tap("moregamesSett");
		Step(menu, "SettingsHome");
		Step(menu, "MenuStore");
		menu.Tap("moregamesStore");
		Assert.Equal(3, menu.Count("[ads] more games would open"));
	}

	[Fact]
	public void APressedButtonShrinksUntilReleased()
	{
		Play menu = new Play("Menu");
		menu.Do("wait 2");
		// (1030, 214) lies inside Play's 64-wide rect at (1024, 208). Holding shrinks it below 1
		// pixel wide, and releasing restores 64.
		Input.mousePosition = new Vector3(1030f, 214f, 0f);
		Input.mouseHeld = true;
		Engine.Run(0.2f);
		Assert.True(menu.RectOf("Menuplay").width < 1f);
		Input.mouseHeld = false;
		Engine.Run(0.2f);
		Assert.Equal(64f, menu.RectOf("Menuplay").width, 1f);
	}

	[Fact]
	public void AHorseRunningPastMinusThirtyGoesBackToItsStart()
	{
		Play menu = Selection();
		Step(menu, "next");
		menu.Do("wait 1");
		// Horse 1 runs off once the board moves on, and within 1 s it is back at its start.
		Assert.Equal(new Vector3(75f, -2.2f, 200f).ToString(), GameObject.Find("horse1").transform.position.ToString());
	}
}
