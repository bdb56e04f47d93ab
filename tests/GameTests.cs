using UnityEngine;
using Xunit;

public class GameTests
{
	/// <summary>
	/// Play clears PlayerPrefs before calling before, so the values set there are the only saved
	/// state the scene opens with.
	/// </summary>
	static Play Run(System.Action before = null)
	{
		return new Play("Game", before);
	}

	/// <summary>
	/// Read on every use, so it names the horse of the latest Play.
	/// </summary>
	static PlyerMStright Horse { get { return PlyerMStright.mee; } }

	/// <summary>
	/// A crash needs all five effects together: stopped run, kinematic body, hidden play area, the
	/// try-again clip and the fail popup line.
	/// </summary>
	static void AssertCrashed(Play game)
	{
		Assert.True(Horse.StopRun);
		Assert.True(Horse.rigidbody.isKinematic);
		Assert.False(Gui_PlayArea.mee.gameObject.activeInHierarchy);
		Assert.Contains("LoopTrack plays tryAgainClip", game.Out);
		Assert.Contains("this is level fail popup", game.Out);
	}

	[Fact]
	public void StartingARunPlaysTheRunSoundAndRunsForwardOnTheGround()
	{
		Play game = Run(() => PlayerPrefs.SetInt(GameEnums.keysNumber, 2));
		game.Do("wait 1");
		Assert.Contains("runAndJumpSound plays runClip", game.Out);
		Assert.Contains("[ads] INGAME_page actions run", game.Out);
		Assert.Contains("keys available :  2", game.Out);
		// About 90 z in the first second, within 2. At that pace an object placed at z 100 is
		// reached inside the 1.5 s waits used below.
		Assert.Equal(90f, Horse.transform.position.z, 2f);
		Assert.Equal(1f, Horse.transform.position.y, 2);
		Assert.True(Horse.isGround);
	}

	[Fact]
	public void FirstRunDefaultsOfBestDistanceAndCoinsAreSaved()
	{
		Run().Do("wait 0.1");
		Assert.True(PlayerPrefs.HasKey(GameEnums.bestDistanceNSR));
		Assert.True(PlayerPrefs.HasKey(GameEnums.totalCoinsNSR));
	}

	[Fact]
	public void TiltSteersTowardItsSideAndSwipesTurn()
	{
		Play game = Run();
		// The tilt carries the horse to x 15. So the coin at x 15 is taken and the one at x 0 is
		// missed, which leaves a count of 1.
		game.Do("place Coin 300 15", "place Coin 320 0", "tilt 0.3", "wait 4");
		Assert.Equal(1, Gui_PlayArea.mee.Coins);
		Assert.Equal(15f, Horse.transform.position.x, 0);
		game.Do("swipe left", "swipe right");
		Assert.Contains("left..................", game.Out);
		Assert.Contains("right..................", game.Out);
	}

	[Fact]
	public void SwipeUpJumpsOnceUntilItComesDown()
	{
		Play game = Run();
		game.Do("wait 0.5", "swipe up", "wait 0.5");
		Assert.True(Horse.transform.position.y > 4f);
		Assert.True(Horse.anim.GetBool("Jump"));
		// A swipe up while still airborne must not jump again. After this extra 0.5 s the horse
		// has landed and Jump is false.
		game.Do("swipe up", "wait 0.5");
		Assert.Equal(1, game.Count("plays jumpClip"));
		Assert.False(Horse.anim.GetBool("Jump"));
	}

	[Fact]
	public void RollingPassesASlideObstacleThatRunningCrashesInto()
	{
		Play game = Run();
		// The roll starts near z 45 and covers the obstacle at 100. Roll has ended before the one
		// at 250, so that one crashes.
		game.Do("place SlideObstacle 100", "wait 0.5", "swipe down");
		Assert.True(Horse.anim.GetBool("Roll"));
		game.Do("wait 1");
		Assert.False(Horse.anim.GetBool("Roll"));
		Assert.False(Horse.StopRun);
		game.Do("place SlideObstacle 250", "wait 2");
		AssertCrashed(game);
	}

	[Fact]
	public void ACoinIsTakenWithItsSound()
	{
		Play game = Run();
		game.Do("place Coin 100", "wait 1.5");
		Assert.Equal(1, Gui_PlayArea.mee.Coins);
		Assert.Null(GameObject.Find("Coin"));
		Assert.Contains("plays coinClip", game.Out);
	}

	[Theory]
	[InlineData("Obstacle")]
	[InlineData("ObstacleNew")]
	[InlineData("SlideObstacle")]
	[InlineData("Box005")]
	public void RunningIntoAnObstacleCrashes(string obstacle)
	{
		// Every listed name must crash the same way.
		Play game = Run();
		game.Do("place " + obstacle + " 100", "wait 1.5");
		AssertCrashed(game);
	}

	[Fact]
	public void FailingWithoutKeysShowsAndSavesTheTotals()
	{
		Play game = Run(() => { PlayerPrefs.SetInt(GameEnums.bestDistanceNSR, 100); PlayerPrefs.SetInt(GameEnums.totalCoinsNSR, 50); });
		// Coins are 50 saved plus the 1 picked up, giving 51. The crash distance beats the saved
		// 100, so it is both shown and saved as best.
		game.Do("place Coin 100", "place Obstacle 300", "place ObstacleNew 300", "wait 4.5");
		string distance = SmoothFollowCs.mee.distanceTraveled.ToString();
		Assert.True(LoopTrackCs.mee.TryAgainGUI.activeInHierarchy);
		Assert.False(LoopTrackCs.mee.saveMeGUI.activeInHierarchy);
		Assert.Equal(distance, LoopTrackCs.mee.distanceTravelled.text);
		Assert.Equal(distance, LoopTrackCs.mee.bestDistance.text);
		Assert.Equal(distance, PlayerPrefs.GetInt(GameEnums.bestDistanceNSR).ToString());
		Assert.Equal("51", LoopTrackCs.mee.coinsCollected.text);
		Assert.Equal(51, PlayerPrefs.GetInt(GameEnums.totalCoinsNSR));
		Assert.Contains("[ads] LEVELFAIL_page actions run", game.Out);
	}

	[Fact]
	public void ABestDistanceNotBeatenIsKept()
	{
		Play game = Run(() => PlayerPrefs.SetInt(GameEnums.bestDistanceNSR, 100000));
		// A saved best above any distance reached here must stay unchanged.
		game.Do("place Obstacle 300", "wait 4");
		Assert.Equal("100000", LoopTrackCs.mee.bestDistance.text);
	}

	[Fact]
	public void FailingWithKeysOffersSaveMeThenSendsTheScore()
	{
		Play game = Run(() => { PlayerPrefs.SetInt(GameEnums.keysNumber, 2); PlayerPrefs.SetInt(GameEnums.totalCoinsNSR, 7); });
		game.Do("place Obstacle 100", "wait 1.5");
		Assert.True(LoopTrackCs.mee.saveMeGUI.activeInHierarchy);
		Assert.False(LoopTrackCs.mee.TryAgainGUI.activeInHierarchy);
		Assert.Equal("2", LoopTrackCs.mee.totalKeysAva.text);
		// Within these 3.5 s the save-me offer runs out. The fail board then replaces it, the
		// distance becomes the best and the saved 7 coins are submitted.
		game.Do("wait 3.5");
		Assert.True(LoopTrackCs.mee.TryAgainGUI.activeInHierarchy);
		Assert.False(LoopTrackCs.mee.saveMeGUI.activeInHierarchy);
		Assert.Equal(SmoothFollowCs.mee.distanceTraveled, PlayerPrefs.GetInt(GameEnums.bestDistanceNSR));
		Assert.Contains("[Play Games] 7 submitted to " + GSConfig.LB_1, game.Out);
	}

	[Fact]
	public void TappingSaveMeSpendsAKeyAndSetsTheHorseBackRunningSafeFromObstaclesForAWhile()
	{
		Play game = Run(() => PlayerPrefs.SetInt(GameEnums.keysNumber, 1));
		game.Do("place Obstacle 300", "wait 4");
		float z = Horse.transform.position.z;
		int distance = SmoothFollowCs.mee.distanceTraveled;
		int runs = game.Count("plays runClip");
		// Save me spends the only key and moves the horse back 240 z.
		game.Tap("saveMeGUI");
		Assert.Equal(0, PlayerPrefs.GetInt(GameEnums.keysNumber));
		Assert.Equal(z - 240f, Horse.transform.position.z, 0);
		Assert.True(LoopTrackCs.mee.pauseButton.gameObject.activeInHierarchy);
		Assert.True(Gui_PlayArea.mee.gameObject.activeInHierarchy);
		// This obstacle lies 180 past the new start and is passed unharmed inside the protected
		// time. The next one, placed 90 ahead, crashes again.
		game.Do("place Obstacle " + (z - 240f + 180f), "wait 3");
		Assert.False(Horse.StopRun);
		Assert.False(LoopTrackCs.mee.TryAgainGUI.activeInHierarchy);
		Assert.True(game.Count("plays runClip") > runs);
		game.Do("place Obstacle " + (Horse.transform.position.z + 90f), "wait 1.5");
		Assert.True(Horse.StopRun);
		// The distance keeps counting from before the rerun, so it ends above the old value plus
		// the 240 run again.
		Assert.True(int.Parse(LoopTrackCs.mee.distanceTravelled.text) > distance + 240);
	}

	[Fact]
	public void KeysAndTheMagnetArePickedUp()
	{
		// lifeKey adds to keysNumber and Key adds to Keys, one each: 1 becomes 2 and 4 becomes 5.
		Play game = Run(() => { PlayerPrefs.SetInt(GameEnums.keysNumber, 1); PlayerPrefs.SetInt(GameEnums.Keys, 4); });
		SmoothFollowCs.mee.magnetIcon.transform.position = new Vector3(0.5f, 0.5f, 0f);
		game.Do("place lifeKey 50", "place Key 100", "place Magnet 150", "wait 2");
		Assert.Equal(2, PlayerPrefs.GetInt(GameEnums.keysNumber));
		Assert.Equal(5, PlayerPrefs.GetInt(GameEnums.Keys));
		Assert.True(PlyerMStright.magnetEnabled);
		Assert.Contains("plays magnetClip", game.Out);
		// The magnet has ended by here, and its icon is put back at zero.
		game.Do("wait 15");
		Assert.False(PlyerMStright.magnetEnabled);
		Assert.Equal(Vector3.zero.ToString(), SmoothFollowCs.mee.magnetIcon.transform.position.ToString());
	}

	[Fact]
	public void PowerModePassesObstaclesAndAutoJumpsForTenSeconds()
	{
		Play game = Run();
		// The power key at 50 lets the horse pass the obstacle at 150, and autoJump at 300 gives
		// the only jump.
		game.Do("place powerKey 50", "place Obstacle 150", "place autoJump 300", "wait 4");
		Assert.False(Horse.StopRun);
		Assert.Equal(1, game.Count("plays jumpClip"));
		game.Do("wait 6");
		// GameTesting is still true at 10 s and is false after the next crash.
		Assert.True(Horse.GameTesting);
		game.Do("place Obstacle " + (Horse.transform.position.z + 90f), "wait 1.5");
		Assert.False(Horse.GameTesting);
		Assert.True(Horse.StopRun);
	}

	[Fact]
	public void ThemeAndCameraTriggersSwitchTheScene()
	{
		Play game = Run();
		// All three triggers at 50 to 70 are passed within 2.5 s. The camera yaw becomes 270, and
		// it is 330.95 once the stop triggers are passed.
		game.Do("place skyDesert 50", "place camNormalTrigger 60", "place startPoint 70", "wait 2.5");
		Assert.Same(LoopTrackCs.mee.skyDesert, RenderSettings.skybox);
		Assert.True(LoopTrackCs.mee.rain.activeInHierarchy);
		Assert.False(RenderSettings.fog);
		Assert.Equal(270f, SmoothFollowCs.mee.cam.transform.eulerAngles.y, 1);
		Assert.True(SmoothFollowCs.mee.runOnGround);
		Assert.Contains("player Start SavePoint", game.Out);
		game.Do("place snowFallTrigger 300", "wait 1");
		Assert.Same(LoopTrackCs.mee.skyIce, RenderSettings.skybox);
		Assert.True(LoopTrackCs.mee.snow.activeInHierarchy);
		game.Do("place skyDesertStop 400", "place snowStopTrigger 410", "wait 2.5");
		Assert.Same(LoopTrackCs.mee.skyBox1, RenderSettings.skybox);
		Assert.False(LoopTrackCs.mee.rain.activeInHierarchy);
		Assert.False(LoopTrackCs.mee.snow.activeInHierarchy);
		Assert.True(RenderSettings.fog);
		Assert.Equal(330.95f, SmoothFollowCs.mee.cam.transform.eulerAngles.y, 1);
	}

	[Fact]
	public void PastTheTrackTheHorseFallsIntoTheWater()
	{
		Play game = Run();
		// 52 s at the pace above runs past the track end. The fall then ends the run like any
		// crash.
		game.Do("wait 52");
		Assert.Contains("plays fallClip", game.Out);
		AssertCrashed(game);
	}

	[Fact]
	public void TheCameraFollowsAndCountsTheDistance()
	{
		Play game = Run();
		game.Do("wait 2");
		// distanceTraveled follows z within 3, and the camera trails 15 z behind the horse.
		Assert.Equal(Horse.transform.position.z, SmoothFollowCs.mee.distanceTraveled, 3f);
		Assert.Equal(Horse.transform.position.z - 15f, SmoothFollowCs.mee.cam.transform.position.z, 2f);
	}
}
