using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void OpeningTheMenuSavesFirstRunDefaultsAndBringsPlayIn()
	{
		Play menu = new Play("Menu");
		menu.Do("wait 2");
		Assert.Equal(3, PlayerPrefs.GetInt(GameEnums.keysNumber));
		foreach (string key in new[] { GameEnums.Char2Unlocked, GameEnums.Char3Unlocked, GameEnums.Char4Unlocked, GameEnums.Char5Unlocked, GameEnums.Char6Unlocked })
		{
			Assert.Equal("false", PlayerPrefs.GetString(key));
		}
		Assert.Equal(1024f, menu.RectOf("Menuplay").x, 1f);
		Assert.Equal(208f, menu.RectOf("Menuplay").y, 1f);
	}
}
