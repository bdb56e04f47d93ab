// The scenes Menu, LoadingScene and Game as the host builds them: only the objects the scripts look up
// or are given, with blank placeholders for art (every GUITexture a 64x64 inset, localScale zero).
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// Each name becomes a separate GUITexture object placed by Menu at (-1, -1); the list order
	/// only decides creation order.
	/// </summary>
	static readonly string[] menuButtons = { "3d", "acchivements", "horseTitle", "leaderboards", "Menuplay", "menuRun", "MenuSetting", "menuStick", "MenuStore", "moregames", "oTitle", "Horse1GUI", "Horse2GUI", "Horse3GUI", "Horse4GUI", "Horse5GUI", "Horse6GUI", "previous", "next", "selectHorseBoard", "SelectionHome", "Selectionplay", "SelectionStore", "SettingsHome", "SettingsBoard", "settingTitle", "soundOn", "moregamesSett", "StoreHome", "StoreBoard", "StoreTitle", "moregamesStore", "BuyNoAds", "BuyHorses" };

	public static void Menu()
	{
		foreach (string name in menuButtons)
		{
			Gui(name, -1f, -1f);
		}
		// The six horses are stored both in horsesArray and in horse1 to horse6, so both fields
		// point at the same six objects.
		HorseSelectionTween menu = new GameObject("HorseSelectionTween").AddComponent<HorseSelectionTween>();
		menu.horsesArray = new GameObject[6];
		for (int i = 0; i < 6; i++)
		{
			menu.horsesArray[i] = new GameObject("horse" + (i + 1));
			menu.horsesArray[i].transform.position = new Vector3(75f, -2.2f, 200f);
			menu.horsesArray[i].AddComponent<Animator>();
		}
		menu.horse1 = menu.horsesArray[0];
		menu.horse2 = menu.horsesArray[1];
		menu.horse3 = menu.horsesArray[2];
		menu.horse4 = menu.horsesArray[3];
		menu.horse5 = menu.horsesArray[4];
		menu.horse6 = menu.horsesArray[5];
		menu.CoinsText_HS = new GameObject("CoinsText_HS").AddComponent<GUIText>();
		menu.CoinsTexture = Gui("CoinsTexture", -1f, 0.85f);
		menu.CharCost = new GUITexture[6];
		for (int i = 0; i < 6; i++)
		{
			// Cost textures are numbered from 0 (CharCost0 to CharCost5), while the horses above
			// are named horse1 to horse6.
			menu.CharCost[i] = Gui("CharCost" + i, 1.5f, 0.4f);
		}
	}

	public static void LoadingScene()
	{
		new GameObject("Loading").AddComponent<Loading>();
	}

	public static void Game()
	{
		// Named after characterSelTween.charSelected, or Player1 when that is null or empty.
		GameObject player = new GameObject(string.IsNullOrEmpty(characterSelTween.charSelected) ? "Player1" : characterSelTween.charSelected);
		player.transform.position = new Vector3(0f, 1f, 0f);
		// A 2x2x2 box centred at y = 1 puts the player's bottom at y = 0, exactly on the ground's
		// top face set up below.
		player.AddComponent<Collider>().size = new Vector3(2f, 2f, 2f);
		player.AddComponent<Rigidbody>().mass = 100f;
		player.AddComponent<AudioSource>();
		PlyerMStright horse = player.AddComponent<PlyerMStright>();
		horse.myplayer = player;
		horse.anim = player.AddComponent<Animator>();
		horse.fallClip = Clip("fallClip");
		horse.coinClip = Clip("coinClip");
		horse.jumpClip = Clip("jumpClip");
		horse.runClip = Clip("runClip");
		horse.powerClip1 = Clip("powerClip1");
		horse.loopcoinClip = Clip("loopcoinClip");
		horse.magnetClip = Clip("magnetClip");

		LoopTrackCs track = new GameObject("LoopTrack").AddComponent<LoopTrackCs>();
		// LoopTrack's own AudioSource holds tryAgainClip, which LoopTrackCs.tryAgainSoun plays.
		track.gameObject.AddComponent<AudioSource>().clip = Clip("tryAgainClip");
		track.waterDrops = new GameObject("waterDrops").AddComponent<ParticleEmitter>();
		track.TryAgainGUI = Gui("TryAgainGUI", 0.4f, 0.5f).gameObject;
		track.TryAgainGUI.SetActive(false);
		track.saveMeGUI = Gui("saveMeGUI", 0.4f, 0.5f).gameObject;
		// saveMeCs is added before the object is deactivated, so it is already in place when
		// saveMeGUI is activated.
		track.saveMeGUI.AddComponent<saveMeCs>();
		track.saveMeGUI.SetActive(false);
		track.pauseButton = Gui("pauseButton", 0.9f, 0.85f);
		track.totalKeysAva = new GameObject("totalKeysAva").AddComponent<GUIText>();
		track.distanceTravelled = new GameObject("distanceTravelled").AddComponent<GUIText>();
		track.bestDistance = new GameObject("bestDistance").AddComponent<GUIText>();
		track.coinsCollected = new GameObject("coinsCollected").AddComponent<GUIText>();
		track.skyDesert = new Material { name = "skyDesert" };
		track.skyBox1 = new Material { name = "skyBox1" };
		track.skyIce = new Material { name = "skyIce" };
		track.rain = new GameObject("rain");
		// Rain and snow start hidden; LoopTrackCs switches them with rainTrue, snowTrue and their
		// false twins.
		track.rain.SetActive(false);
		track.snow = new GameObject("snow");
		track.snow.SetActive(false);

		GameObject camera = new GameObject("Main Camera");
		// The camera sits 15 units behind the player's z of 0; SmoothFollowCs.Start turns that
		// into offsetZ = -15 and keeps the gap.
		camera.transform.position = new Vector3(0f, 8f, -15f);
		SmoothFollowCs follow = camera.AddComponent<SmoothFollowCs>();
		follow.cam = camera.AddComponent<Camera>();
		follow.target = player.transform;
		follow.magnetIcon = Gui("magnetIcon", 0.05f, 0.7f);

		// Created so that Gui_PlayArea.mee is set, which saveMeCs and SmoothFollowCs use.
		new GameObject("Gui_PlayArea").AddComponent<Gui_PlayArea>();
		runAndJumpSound sound = new GameObject("runAndJumpSound").AddComponent<runAndJumpSound>();
		sound.gameObject.AddComponent<AudioSource>();
		sound.runClip = Clip("runClip");
		sound.jumpClip = Clip("jumpClip");

		GameObject ground = new GameObject("Ground");
		ground.tag = "Ground";
		ground.transform.position = new Vector3(0f, -5f, 750f);
		// Top face at -5 + 10/2 = 0; along z it spans 750 ± 1250, from -500 to 2000.
		ground.AddComponent<Collider>().size = new Vector3(60f, 10f, 2500f);
	}

	/// <summary>
	/// Note the order z before x. Each box is a 4x4x4 collider centred one unit up and tagged with
	/// its own name.
	/// </summary>
	public static void Place(string name, float z, float x)
	{
		GameObject box = new GameObject(name);
		box.tag = name;
		box.transform.position = new Vector3(x, 1f, z);
		Collider collider = box.AddComponent<Collider>();
		collider.size = new Vector3(4f, 4f, 4f);
		// Only Box005 is solid; every other name is a trigger, which in the stub physics means
		// OnTriggerEnter rather than a landing or OnCollisionEnter.
		collider.isTrigger = name != "Box005";
	}

	/// <summary>
	/// Prints the visible state: each active object's GUITexture whose rect has area and overlaps
	/// the screen, then any active GUIText's text.
	/// </summary>
	public static void Screen()
	{
		foreach (GameObject go in new List<GameObject>(Engine.objects))
		{
			GUITexture texture = go.GetComponent<GUITexture>();
			GUIText text = go.GetComponent<GUIText>();
			if (go.activeInHierarchy && texture != null)
			{
				Rect r = texture.GetScreenRect();
				// For example a rect at x = -70 with width 64 ends at -6 and is skipped.
				if (r.width > 0f && r.height > 0f && r.x < UnityEngine.Screen.width && r.y < UnityEngine.Screen.height && r.x + r.width > 0f && r.y + r.height > 0f)
				{
					Console.WriteLine(string.Format("{0} at {1:F0},{2:F0} size {3:F0}x{4:F0} alpha {5:F2}", go.name, r.x, r.y, r.width, r.height, texture.color.a));
				}
			}
			if (go.activeInHierarchy && text != null)
			{
				Console.WriteLine(go.name + ": " + text.text);
			}
		}
	}

	static GUITexture Gui(string name, float x, float y)
	{
		GameObject go = new GameObject(name);
		go.transform.position = new Vector3(x, y, 0f);
		go.transform.localScale = Vector3.zero;
		GUITexture texture = go.AddComponent<GUITexture>();
		texture.pixelInset = new Rect(0f, 0f, 64f, 64f);
		return texture;
	}

	static AudioClip Clip(string name)
	{
		return new AudioClip { name = name };
	}
}
