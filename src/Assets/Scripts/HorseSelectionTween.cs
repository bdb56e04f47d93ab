/*
 * Runs the main menu, settings, store and horse-selection screens, all built from legacy
 * GUITextures, along with the 3D horses that run past in the background. Start sizes every texture
 * from its editor inset, hooks up the in-app billing callbacks and slides the main menu in. After
 * that, Update polls the mouse each frame: a button shrinks when pressed and its action runs when
 * released. A screen change tweens one group of textures to viewport positions outside 0..1 and
 * brings another group on-screen. The static horseIndex (1 to 6), the makeHorseRun cooldown and
 * the PlayerPrefs unlock strings are shared by the click handler, the tweens and the purchase
 * callbacks.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Every page change in the click handler pairs one screen's out method with another screen's in
/// method, e.g. menuTweenOUT with selectHorseIN.
/// </summary>
public class HorseSelectionTween : MonoBehaviour
{
	/// <summary>
	/// The six scene horses. Horse N is the one shown when horseIndex equals N, and Update sends
	/// any of them that passes z -30 back to horseStartPos.
	/// </summary>
	public GameObject horse1;
	public GameObject horse2;
	public GameObject horse3;
	public GameObject horse4;
	public GameObject horse5;
	public GameObject horse6;
	/// <summary>
	/// The horse currently shown. The next/previous guards keep it between 1 and 6, and Start
	/// resets it to 1. Because it is static it is shared and outlives a scene load, but every Start
	/// overwrites it.
	/// </summary>
	public static int horseIndex;
	/// <summary>
	/// Animators of horsesArray[0..5], cached in Start. The trailing note names the bool parameter
	/// that is set on them.
	/// </summary>
	Animator animatHorse1;//run
    Animator animatHorse2;//run
    Animator animatHorse3;//run
    Animator animatHorse4;//run
    Animator animatHorse5;//run
    Animator animatHorse6;//run
	/// <summary>
	/// Must hold six objects in the same order as horse1..horse6. The animators are read from this
	/// array while the move tweens target the horseN fields, so a mismatch would animate one horse
	/// while a different one moves.
	/// </summary>
	public GameObject[] horsesArray;

	/// <summary>
	/// Cooldown gate for next/previous. It is false for 3 s after Start and after each accepted
	/// tap, then makeHorseRunFun sets it back to true. The 3 s equals the outgoing horse's 3 s exit
	/// tween, so steps cannot overlap.
	/// </summary>
	bool makeHorseRun;
	/// <summary>
	/// Waiting point far back (z 200). The incoming horse is placed here and tweened to z -15. The
	/// outgoing one is tweened to z -35, crosses Update's -30 limit and is put back here.
	/// </summary>
	Vector3 horseStartPos = new Vector3 (75f, -2.2f, 200f);
	/// <summary>
	/// Textures are found by GameObject name in Start. Each paired *Pos vector is an on-screen
	/// target in viewport coordinates, where 0..1 spans the screen and values such as 1.07 or -0.49
	/// in the out tweens park a texture off-screen.
	/// </summary>
	GUITexture Text3d;
	Vector3 Text3dPos = new Vector3 (0.20f, 0.815f, 0);
	
	GUITexture acchivements;
	Vector3 acchivementsPos = new Vector3 (0.07000017f, 0.8700008f, 0);
	GUITexture horseTitle;
	Vector3 horseTitlePos = new Vector3 (0.25f, 0.63f, 0);
	GUITexture leaderboards;
	Vector3 leaderboardsPos = new Vector3 (0.0f, 0.8700008f, 0);
	GUITexture Menuplay;
	Vector3 MenuplayPos = new Vector3 (0.8000002f, 0.2600002f, 0);
	GUITexture menuRun;
	/// <summary>
	/// The move tweens are only given x and y, so the z components of these vectors are never
	/// applied.
	/// </summary>
	Vector3 menuRunPos = new Vector3 (0.55f, 0.50f, 5);
	GUITexture MenuSetting;
	Vector3 MenuSettingPos = new Vector3 (0.015f, 0, 0);
	GUITexture menuStick;
	Vector3 menuStickPos = new Vector3 (0.84f, 0f, 0);
	GUITexture MenuStore;
	Vector3 MenuStorePos = new Vector3 (0.8400002f, 0.01000023f, 0);
	GUITexture moregames;
	Vector3 moregamesPos = new Vector3 (0.89f, 0.14f, 0);
	GUITexture background;
	GUITexture oTitle;
	Vector3 oTitlePos = new Vector3 (0.323f, 0.6f, 20);
	
	GUITexture Horse1GUI;
	GUITexture Horse2GUI;
	GUITexture Horse3GUI;
	GUITexture Horse4GUI;
	GUITexture Horse5GUI;
	GUITexture Horse6GUI;
	GUITexture next;
	Vector3 nextPos = new Vector3 (0.9012551f, 0.27f, 0);
	GUITexture previous;
	Vector3 previousPos = new Vector3 (0.01866913f, 0.27f, 0);
	GUITexture selectHorseBoard;
	Vector3 selectHorseBoardPos = new Vector3 (0.1832552f, 0.7786674f, 0);
	/// <summary>
	/// All six horse cards share one on-screen spot. The selected card tweens here and the others
	/// go to x 1.07, just past the right edge.
	/// </summary>
	Vector3 Horse1GUIPos = new Vector3 (0.5632548f, 0.5786686f, 0);
	Vector3 Horse2GUIPos = new Vector3 (0.5632548f, 0.5786686f, 0);
	Vector3 Horse3GUIPos = new Vector3 (0.5632548f, 0.5786686f, 0);
	Vector3 Horse4GUIPos = new Vector3 (0.5632548f, 0.5786686f, 0);
	Vector3 Horse5GUIPos = new Vector3 (0.5632548f, 0.5786686f, 0);
	Vector3 Horse6GUIPos = new Vector3 (0.5632548f, 0.5786686f, 0);
	GUITexture SelectionHome;
	GUITexture Selectionplay;
	GUITexture SelectionStore;
	GUITexture SettingsHome;
	GUITexture SettingsBoard;
	Vector3 SettingsHomePos = new Vector3 (0.2599998f, 0.02000046f, 0);
	Vector3 SettingsBoardPos = new Vector3 (0.08999968f, 0.05000114f, 0);

	GUITexture settingTitle;
	Vector3 settingTitlePos = new Vector3 (0.4499998f, 0.6700001f, 0);
	GUITexture soundOn;
	Vector3 soundOnPos = new Vector3 (0.5999999f, 0.02000046f, 0);
	GUITexture moregamesSett;
	Vector3 moregamesSettPos = new Vector3 (0.4299998f, 0.02000046f, 0);
	GUITexture StoreHome;
	GUITexture StoreBoard;
	GUITexture StoreTitle;
	GUITexture moregamesStore;
	Vector3 moregamesStorePos = new Vector3 (0.5299997f, 0.02000046f, 0);
	Vector3 StoreHomePos = new Vector3 (0.3799996f, 0.02000046f, 0);
	Vector3 StoreBoardPos = new Vector3 (0.08999968f, 0.05000114f, 0);
	Vector3 StoreTitlePos = new Vector3 (0.4499998f, 0.6700001f, 0);
	GUITexture BuyNoAds;
	GUITexture BuyHorses;
	Vector3 BuyNoAdsPos = new Vector3 (0.2529998f, 0.1200008f, 0);
	Vector3 BuyHorsesPos = new Vector3 (0.6199999f, 0.1200008f, 0);
	public GameObject menuGuiBtns;
	//for Ads
	public static int showedtimes =0;

	/// <summary>
	/// Coin total label on the selection screen, refreshed in Start and after each coin purchase.
	/// </summary>
	public GUIText CoinsText_HS;
	public GUITexture CoinsTexture;
	/// <summary>
	/// Price tags for horses 1..6, where index i belongs to horse i+1; the loops in Start need six
	/// entries. A tag sits at x .73 while its horse is shown and at x 1.5, off-screen, otherwise.
	/// It is deactivated once its horse is unlocked.
	/// </summary>
	public GUITexture[] CharCost;
	/// <summary>
	/// Reference layout size for GuiTextureSizer: widths scale against 1280 and heights against
	/// 800.
	/// </summary>
	float GUIPageWidth = 1280f;
    float GUIPageHeight = 800f;
	/// <summary>
	/// Order matters here. Billing is set up first, every texture is found and sized before
	/// menuTweenINFirst moves it, and CharCost is sized before LocksCheck hides the tags of
	/// unlocked horses.
	/// </summary>
	void Start()
	{


		// Counts menu visits; each return to the main menu also bumps it. Being static, it keeps
		// growing across scene loads.
		showedtimes++;
		// BuyNoAds and BuyHorses have not been looked up yet at this point, so this call and the
		// one after the inventory query both take checkLocks' early return.
		checkLocks ();

		// init must run before queryInventory and before any purchaseProduct call made from the
		// store buttons.
		string key = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";
		GoogleIAB.init (key);
		// The four handlers receive billing results. A failed purchase re-queries the inventory,
		// and a successful query writes owned products into PlayerPrefs.
		GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
		GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
		string[] skus = new string[]{ "com.daldalor.runhorserun.noads", "com.daldalor.runhorserun.unlockallhorses"};
		// Asks which of the two products the account already owns. The answer comes back through
		// queryInventorySucceededEvent or queryInventoryFailedEvent.
		GoogleIAB.queryInventory( skus );
		//check locks
		checkLocks ();
		print (".........................");
		makeHorseRun = false;
		// Opens the next/previous gate after 3 s, the same length as horse1's entrance tween
		// below.
		Invoke ("makeHorseRunFun", 3);
		// Selection always starts at horse 1 when the scene loads, which matches horse1 running in
		// below.
		horseIndex = 1;
		// horse1 runs from its scene position to the viewing spot (61, -2.2, -15) over 3 s.
		iTween.MoveTo (horse1, iTween.Hash ("x", 61, "y", -2.2, "z", -15, "time", 3));
		// horsesArray is read at indices 0..5, so it needs six entries.
		animatHorse1 = horsesArray[0].GetComponent<Animator>();
		animatHorse2 =horsesArray[1].GetComponent<Animator>();
		animatHorse3 = horsesArray[2].GetComponent<Animator>();
		animatHorse4 = horsesArray[3].GetComponent<Animator>();
		animatHorse5 = horsesArray[4].GetComponent<Animator>();
		animatHorse6 =horsesArray[5].GetComponent<Animator>();
		// Each texture is found by name, and a missing object throws on the .guiTexture access.
		// buttoncalculations turns its editor inset into ydashval and zval, and the inset becomes
		// Screen.width/ydashval by Screen.width/zval. Both sizes follow screen width only, so the
		// inset keeps its aspect ratio.
		Text3d =GameObject.Find("3d").guiTexture;
		buttoncalculations(Text3d. gameObject.guiTexture.pixelInset.width, Text3d. gameObject.guiTexture.pixelInset.height, GUIPageWidth, 480);
		Text3d.pixelInset = new Rect(0, 0, Screen.width/ydashval, Screen.width/zval);
		acchivements =GameObject.Find("acchivements").guiTexture;
		buttoncalculations(acchivements. gameObject.guiTexture.pixelInset.width, acchivements. gameObject.guiTexture.pixelInset.height, GUIPageWidth, 480);
		acchivements.pixelInset = new Rect(0, 0, Screen.width/ydashval, Screen.width/zval);
		horseTitle =GameObject.Find("horseTitle").guiTexture;
		buttoncalculations(horseTitle. gameObject.guiTexture.pixelInset.width, horseTitle. gameObject.guiTexture.pixelInset.height, GUIPageWidth, 480);
		horseTitle.pixelInset = new Rect(0, 0, Screen.width/ydashval, Screen.width/zval);
		leaderboards =GameObject.Find("leaderboards").guiTexture;
		buttoncalculations(leaderboards. gameObject.guiTexture.pixelInset.width, leaderboards. gameObject.guiTexture.pixelInset.height, GUIPageWidth, 480);
		leaderboards.pixelInset = new Rect(0, 0, Screen.width/ydashval, Screen.width/zval);
		Menuplay =GameObject.Find("Menuplay").guiTexture;
		buttoncalculations(Menuplay. gameObject.guiTexture.pixelInset.width, Menuplay. gameObject.guiTexture.pixelInset.height, GUIPageWidth, 480);
		Menuplay.pixelInset = new Rect(0, 0, Screen.width/ydashval, Screen.width/zval);
		menuRun =GameObject.Find("menuRun").guiTexture;
		buttoncalculations(menuRun. gameObject.guiTexture.pixelInset.width, menuRun. gameObject.guiTexture.pixelInset.height, GUIPageWidth, 480);
		menuRun.pixelInset = new Rect(0, 0, Screen.width/ydashval, Screen.width/zval);
		MenuSetting =GameObject.Find("MenuSetting").guiTexture;
		buttoncalculations(MenuSetting. gameObject.guiTexture.pixelInset.width, MenuSetting. gameObject.guiTexture.pixelInset.height, GUIPageWidth, 480);
		MenuSetting.pixelInset = new Rect(0, 0, Screen.width/ydashval, Screen.width/zval);
		menuStick =GameObject.Find("menuStick").guiTexture;
		buttoncalculations(menuStick. gameObject.guiTexture.pixelInset.width, menuStick. gameObject.guiTexture.pixelInset.height, GUIPageWidth, 480);
		menuStick.pixelInset = new Rect(0, 0, Screen.width/ydashval, Screen.width/zval);
		MenuStore =GameObject.Find("MenuStore").guiTexture;
		buttoncalculations(MenuStore. gameObject.guiTexture.pixelInset.width, MenuStore. gameObject.guiTexture.pixelInset.height, GUIPageWidth, 480);
		MenuStore.pixelInset = new Rect(0, 0, Screen.width/ydashval, Screen.width/zval);
		moregames =GameObject.Find("moregames").guiTexture;
		buttoncalculations(moregames. gameObject.guiTexture.pixelInset.width, moregames. gameObject.guiTexture.pixelInset.height, GUIPageWidth, 480);
		moregames.pixelInset = new Rect(0, 0, Screen.width/ydashval, Screen.width/zval);
		oTitle =GameObject.Find("oTitle").guiTexture;
		buttoncalculations(oTitle. gameObject.guiTexture.pixelInset.width, oTitle. gameObject.guiTexture.pixelInset.height, GUIPageWidth, 480);
		oTitle.pixelInset = new Rect(0, 0, Screen.width/ydashval, Screen.width/zval);
		Horse1GUI =GameObject.Find("Horse1GUI").guiTexture;
		buttoncalculations(Horse1GUI. gameObject.guiTexture.pixelInset.width, Horse1GUI. gameObject.guiTexture.pixelInset.height, GUIPageWidth, 480);
		Horse1GUI.pixelInset = new Rect(0, 0, Screen.width/ydashval, Screen.width/zval);
		Horse2GUI =GameObject.Find("Horse2GUI").guiTexture;
		buttoncalculations(Horse2GUI. gameObject.guiTexture.pixelInset.width, Horse2GUI. gameObject.guiTexture.pixelInset.height, GUIPageWidth, 480);
		Horse2GUI.pixelInset = new Rect(0, 0, Screen.width/ydashval, Screen.width/zval);
		Horse3GUI =GameObject.Find("Horse3GUI").guiTexture;
		buttoncalculations(Horse3GUI. gameObject.guiTexture.pixelInset.width, Horse3GUI. gameObject.guiTexture.pixelInset.height, GUIPageWidth, 480);
		Horse3GUI.pixelInset = new Rect(0, 0, Screen.width/ydashval, Screen.width/zval);
		Horse4GUI =GameObject.Find("Horse4GUI").guiTexture;
		buttoncalculations(Horse4GUI. gameObject.guiTexture.pixelInset.width, Horse4GUI. gameObject.guiTexture.pixelInset.height, GUIPageWidth, 480);
		Horse4GUI.pixelInset = new Rect(0, 0, Screen.width/ydashval, Screen.width/zval);
		Horse5GUI =GameObject.Find("Horse5GUI").guiTexture;
		buttoncalculations(Horse5GUI. gameObject.guiTexture.pixelInset.width, Horse5GUI. gameObject.guiTexture.pixelInset.height, GUIPageWidth, 480);
		Horse5GUI.pixelInset = new Rect(0, 0, Screen.width/ydashval, Screen.width/zval);
		Horse6GUI =GameObject.Find("Horse6GUI").guiTexture;
		buttoncalculations(Horse6GUI. gameObject.guiTexture.pixelInset.width, Horse6GUI. gameObject.guiTexture.pixelInset.height, GUIPageWidth, 480);
		Horse6GUI.pixelInset = new Rect(0, 0, Screen.width/ydashval, Screen.width/zval);
		previous =GameObject.Find("previous").guiTexture;
		buttoncalculations(previous. gameObject.guiTexture.pixelInset.width, previous. gameObject.guiTexture.pixelInset.height, GUIPageWidth, 480);
		previous.pixelInset = new Rect(0, 0, Screen.width/ydashval, Screen.width/zval);
			// The previous arrow starts dimmed because horseIndex starts at 1, so there is no
			// earlier horse.
			iTween.FadeTo (previous.gameObject, iTween.Hash ("alpha", 0.1, "time", 4, "delay", 0.1, "easetype", "easeOutQuint"));
		next =GameObject.Find("next").guiTexture;
		buttoncalculations(next. gameObject.guiTexture.pixelInset.width, next. gameObject.guiTexture.pixelInset.height, GUIPageWidth, 480);
		next.pixelInset = new Rect(0, 0, Screen.width/ydashval, Screen.width/zval);
		selectHorseBoard =GameObject.Find("selectHorseBoard").guiTexture;
		buttoncalculations(selectHorseBoard. gameObject.guiTexture.pixelInset.width, selectHorseBoard. gameObject.guiTexture.pixelInset.height, GUIPageWidth, 480);
		selectHorseBoard.pixelInset = new Rect(0, 0, Screen.width/ydashval, Screen.width/zval);
		SelectionHome =GameObject.Find("SelectionHome").guiTexture;
		buttoncalculations(SelectionHome. gameObject.guiTexture.pixelInset.width, SelectionHome. gameObject.guiTexture.pixelInset.height, GUIPageWidth, 480);
		SelectionHome.pixelInset = new Rect(0, 0, Screen.width/ydashval, Screen.width/zval);
		Selectionplay =GameObject.Find("Selectionplay").guiTexture;
		buttoncalculations(Selectionplay. gameObject.guiTexture.pixelInset.width, Selectionplay. gameObject.guiTexture.pixelInset.height, GUIPageWidth, 480);
		Selectionplay.pixelInset = new Rect(0, 0, Screen.width/ydashval, Screen.width/zval);
		SelectionStore =GameObject.Find("SelectionStore").guiTexture;
		buttoncalculations(SelectionStore. gameObject.guiTexture.pixelInset.width, SelectionStore. gameObject.guiTexture.pixelInset.height, GUIPageWidth, 480);
		SelectionStore.pixelInset = new Rect(0, 0, Screen.width/ydashval, Screen.width/zval);
		SettingsHome =GameObject.Find("SettingsHome").guiTexture;
		buttoncalculations(SettingsHome. gameObject.guiTexture.pixelInset.width, SettingsHome. gameObject.guiTexture.pixelInset.height, GUIPageWidth, 480);
		SettingsHome.pixelInset = new Rect(0, 0, Screen.width/ydashval, Screen.width/zval);
		SettingsBoard =GameObject.Find("SettingsBoard").guiTexture;
		buttoncalculations(SettingsBoard. gameObject.guiTexture.pixelInset.width, SettingsBoard. gameObject.guiTexture.pixelInset.height, GUIPageWidth, 480);
		SettingsBoard.pixelInset = new Rect(0, 0, Screen.width/ydashval, Screen.width/zval);
		settingTitle = GameObject.Find("settingTitle").guiTexture;
		buttoncalculations(settingTitle. gameObject.guiTexture.pixelInset.width, settingTitle. gameObject.guiTexture.pixelInset.height, GUIPageWidth, 480);
		settingTitle.pixelInset = new Rect(0, 0, Screen.width/ydashval, Screen.width/zval);
		soundOn = GameObject.Find("soundOn").guiTexture;
		buttoncalculations(soundOn. gameObject.guiTexture.pixelInset.width, soundOn. gameObject.guiTexture.pixelInset.height, GUIPageWidth, 480);
		soundOn.pixelInset = new Rect(0, 0, Screen.width/ydashval, Screen.width/zval);
		moregamesSett = GameObject.Find("moregamesSett").guiTexture;
		buttoncalculations(moregamesSett. gameObject.guiTexture.pixelInset.width, moregamesSett. gameObject.guiTexture.pixelInset.height, GUIPageWidth, 480);
		moregamesSett.pixelInset = new Rect(0, 0, Screen.width/ydashval, Screen.width/zval);
		StoreHome = GameObject.Find("StoreHome").guiTexture;
		buttoncalculations(StoreHome. gameObject.guiTexture.pixelInset.width, StoreHome. gameObject.guiTexture.pixelInset.height, GUIPageWidth, 480);
		StoreHome.pixelInset = new Rect(0, 0, Screen.width/ydashval, Screen.width/zval);
		StoreBoard = GameObject.Find("StoreBoard").guiTexture;
		buttoncalculations(StoreBoard. gameObject.guiTexture.pixelInset.width, StoreBoard. gameObject.guiTexture.pixelInset.height, GUIPageWidth, 480);
		StoreBoard.pixelInset = new Rect(0, 0, Screen.width/ydashval, Screen.width/zval);
		StoreTitle = GameObject.Find("StoreTitle").guiTexture;
		buttoncalculations(StoreTitle. gameObject.guiTexture.pixelInset.width, StoreTitle. gameObject.guiTexture.pixelInset.height, GUIPageWidth, 480);
		StoreTitle.pixelInset = new Rect(0, 0, Screen.width/ydashval, Screen.width/zval);
		moregamesStore = GameObject.Find("moregamesStore").guiTexture;
		buttoncalculations(moregamesStore. gameObject.guiTexture.pixelInset.width, moregamesStore. gameObject.guiTexture.pixelInset.height, GUIPageWidth, 480);
		moregamesStore.pixelInset = new Rect(0, 0, Screen.width/ydashval, Screen.width/zval);
		BuyNoAds = GameObject.Find("BuyNoAds").guiTexture;
		buttoncalculations(BuyNoAds. gameObject.guiTexture.pixelInset.width, BuyNoAds. gameObject.guiTexture.pixelInset.height, GUIPageWidth, 480);
		BuyNoAds.pixelInset = new Rect(0, 0, Screen.width/ydashval, Screen.width/zval);
		BuyHorses = GameObject.Find("BuyHorses").guiTexture;
		buttoncalculations(BuyHorses. gameObject.guiTexture.pixelInset.width, BuyHorses. gameObject.guiTexture.pixelInset.height, GUIPageWidth, 480);
		BuyHorses.pixelInset = new Rect(0, 0, Screen.width/ydashval, Screen.width/zval);
		// Must come after every texture above has been found and sized, since it tweens them.
		menuTweenINFirst ();

		// Font size follows screen width, e.g. 1920 / 40 = 48.
		CoinsText_HS.fontSize=Screen.width/40;
		CoinsText_HS.text=PlayerPrefs.GetInt(GameEnums.totalCoinsNSR).ToString();
		
		// The coin badge and the tags are sized on each axis separately from the 1280x800 layout,
		// not by aspect ratio.
		GuiTextureSizer(CoinsTexture,236,64);
		
		// Requires CharCost to have at least six entries.
		for(int i=0;i<=5;i++)
		{
			GuiTextureSizer(CharCost[i],316,64);
			
		}
		
		// Writes missing PlayerPrefs defaults, then hides the tags of horses that are already
		// unlocked.
		LocksCheck();
		
		// A zero delay still defers the call through Invoke instead of running it inline here.
		Invoke("Ad_Menu_RunAction",0.0f);
	}
	
	/// <summary>
	/// Sizes a texture's inset by scaling each axis on its own: width = Screen.width * w / 1280 and
	/// height = Screen.height * h / 800. Example: a 316x64 tag on a 1920x1080 screen becomes 474 by
	/// 86.4 pixels. Unlike buttoncalculations, this stretches with the screen's shape.
	/// </summary>
	void GuiTextureSizer(GUITexture GUITextureName, float GUITextureWidth,float GUITextureHeight)
    {
        GUITextureName.pixelInset = new Rect(0, 0, Screen.width * (GUITextureWidth / GUIPageWidth),Screen.height * (GUITextureHeight / GUIPageHeight));
    }
	
	/// <summary>
	/// Passes the menu page id and 1 to gameConfigs.mee.runActions once Start has finished.
	/// </summary>
	void Ad_Menu_RunAction()
	{
		gameConfigs.mee.runActions(LoadXML.MENU_page ,1);
		print ("Calling Menu Run Action");
		
	}
	
	/// <summary>
	/// Makes sure every key this screen reads exists. Locks for horses 2..6 default to the string
	/// "false", the coin and distance keys to "0", and keysNumber to the int 3. HasKey guards each
	/// write, so this method never overwrites stored progress. Afterwards, each horse whose lock
	/// string is exactly "true" has its price tag deactivated.
	/// </summary>
	void LocksCheck()
	{
		if (!PlayerPrefs.HasKey (GameEnums.Char2Unlocked)) {
			PlayerPrefs.SetString (GameEnums.Char2Unlocked,"false");
		}
		if (!PlayerPrefs.HasKey (GameEnums.Char3Unlocked)) {
			PlayerPrefs.SetString (GameEnums.Char3Unlocked,"false");
		}
		if (!PlayerPrefs.HasKey (GameEnums.Char4Unlocked)) {
			PlayerPrefs.SetString (GameEnums.Char4Unlocked,"false");
		}
		if (!PlayerPrefs.HasKey (GameEnums.Char5Unlocked)) {
			PlayerPrefs.SetString (GameEnums.Char5Unlocked,"false");
		}
		if (!PlayerPrefs.HasKey (GameEnums.Char6Unlocked)) {
			PlayerPrefs.SetString (GameEnums.Char6Unlocked,"false");
		}
		if (!PlayerPrefs.HasKey (GameEnums.totalCoinsNSR)) {
			PlayerPrefs.SetString (GameEnums.totalCoinsNSR,"0");
		}
		if (!PlayerPrefs.HasKey (GameEnums.bestDistanceNSR)) {
			PlayerPrefs.SetString (GameEnums.bestDistanceNSR,"0");
		}
		// keysNumber is stored as an int, unlike the string-valued keys above it.
		if (!PlayerPrefs.HasKey (GameEnums.keysNumber)) {
			PlayerPrefs.SetInt (GameEnums.keysNumber,3);
		}
		
		// Only the exact string "true" counts as unlocked. CharCost[0] is never hidden because
		// horse 1 has no lock key.
		if(PlayerPrefs.GetString(GameEnums.Char2Unlocked)=="true")
		{
			CharCost[1].gameObject.SetActive(false);
			
		}
		
		if(PlayerPrefs.GetString(GameEnums.Char3Unlocked)=="true")
		{
			CharCost[2].gameObject.SetActive(false);
			
		}
		
		if(PlayerPrefs.GetString(GameEnums.Char4Unlocked)=="true")
		{
			CharCost[3].gameObject.SetActive(false);
			
		}
		
		if(PlayerPrefs.GetString(GameEnums.Char5Unlocked)=="true")
		{
			CharCost[4].gameObject.SetActive(false);
			
		}
		
		if(PlayerPrefs.GetString(GameEnums.Char6Unlocked)=="true")
		{
			CharCost[5].gameObject.SetActive(false);
			
		}
	}
	
	/// <summary>
	/// First entrance at scene start: slides the main-menu textures to their on-screen targets with
	/// delays staggered by 0.1 s, from 0.2 s to 1.2 s.
	/// </summary>
	void menuTweenINFirst()
	{
		iTween.MoveTo (horseTitle.gameObject, iTween.Hash ("x", horseTitlePos.x, "y", horseTitlePos.y, "time", 0.5, "delay", 0.2, "easetype", "easeOutQuint"));
		iTween.MoveTo (menuRun.gameObject, iTween.Hash ("x", menuRunPos.x, "y", menuRunPos.y, "time", 0.5, "delay", 0.3, "easetype", "easeOutQuint"));
		iTween.MoveTo (oTitle.gameObject, iTween.Hash ("x", oTitlePos.x, "y", oTitlePos.y, "time", 0.5, "delay", 0.4, "easetype", "easeOutQuint"));
		// oTitle fades up over 6 s and its scale is tweened to 0. A GUITexture is drawn as its
		// pixel inset plus scale times screen size, so scale 0 leaves just the inset.
		iTween.FadeTo (oTitle.gameObject, iTween.Hash ("alpha", 1, "time", 6, "delay", 0.1, "easetype", "easeOutQuint"));
		iTween.ScaleTo (oTitle.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.3, "delay", 0.1, "easetype", "easeOutQuint"));
		iTween.MoveTo (Text3d.gameObject, iTween.Hash ("x", Text3dPos.x, "y", Text3dPos.y, "time", 0.5, "delay", 0.5, "easetype", "easeOutQuint"));
		iTween.MoveTo (acchivements.gameObject, iTween.Hash ("x", acchivementsPos.x, "y", acchivementsPos.y, "time", 0.5, "delay", 0.6, "easetype", "easeOutQuint"));
		iTween.MoveTo (leaderboards.gameObject, iTween.Hash ("x", leaderboardsPos.x, "y", leaderboardsPos.y, "time", 0.5, "delay", 0.7, "easetype", "easeOutQuint"));
		iTween.MoveTo (MenuSetting.gameObject, iTween.Hash ("x", MenuSettingPos.x, "y", MenuSettingPos.y, "time", 0.5, "delay", 0.8, "easetype", "easeOutQuint"));
		iTween.MoveTo (menuStick.gameObject, iTween.Hash ("x", menuStickPos.x, "y", menuStickPos.y, "time", 0.5, "delay", 0.9, "easetype", "easeOutQuint"));
		iTween.MoveTo (Menuplay.gameObject, iTween.Hash ("x", MenuplayPos.x, "y", MenuplayPos.y, "time", 0.5, "delay", 1, "easetype", "easeOutQuint"));
		iTween.MoveTo (MenuStore.gameObject, iTween.Hash ("x", MenuStorePos.x, "y", MenuStorePos.y, "time", 0.5, "delay", 1.1, "easetype", "easeOutQuint"));
		iTween.MoveTo (moregames.gameObject, iTween.Hash ("x", moregamesPos.x, "y", moregamesPos.y, "time", 0.5, "delay", 1.2, "easetype", "easeOutQuint"));
	}
	
	/// <summary>
	/// Same targets as menuTweenINFirst, but each delay is 1 s longer, so the outgoing screen's
	/// tweens clear before the menu comes back.
	/// </summary>
	void menuTweenIN ()
	{
		iTween.MoveTo (horseTitle.gameObject, iTween.Hash ("x", horseTitlePos.x, "y", horseTitlePos.y, "time", 0.5, "delay", 1.2, "easetype", "easeOutQuint"));
		iTween.MoveTo (menuRun.gameObject, iTween.Hash ("x", menuRunPos.x, "y", menuRunPos.y, "time", 0.5, "delay", 1.3, "easetype", "easeOutQuint"));
		iTween.MoveTo (oTitle.gameObject, iTween.Hash ("x", oTitlePos.x, "y", oTitlePos.y, "time", 0.5, "delay", 1.4, "easetype", "easeOutQuint"));
		iTween.FadeTo (oTitle.gameObject, iTween.Hash ("alpha", 1, "time", 6, "delay", 1.1, "easetype", "easeOutQuint"));
		iTween.ScaleTo (oTitle.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.3, "delay", 1.1, "easetype", "easeOutQuint"));
		iTween.MoveTo (Text3d.gameObject, iTween.Hash ("x", Text3dPos.x, "y", Text3dPos.y, "time", 0.5, "delay", 1.5, "easetype", "easeOutQuint"));
		iTween.MoveTo (acchivements.gameObject, iTween.Hash ("x", acchivementsPos.x, "y", acchivementsPos.y, "time", 0.5, "delay", 1.6, "easetype", "easeOutQuint"));
		iTween.MoveTo (leaderboards.gameObject, iTween.Hash ("x", leaderboardsPos.x, "y", leaderboardsPos.y, "time", 0.5, "delay", 1.7, "easetype", "easeOutQuint"));
		iTween.MoveTo (MenuSetting.gameObject, iTween.Hash ("x", MenuSettingPos.x, "y", MenuSettingPos.y, "time", 0.5, "delay", 1.8, "easetype", "easeOutQuint"));
		iTween.MoveTo (menuStick.gameObject, iTween.Hash ("x", menuStickPos.x, "y", menuStickPos.y, "time", 0.5, "delay", 1.9, "easetype", "easeOutQuint"));
		iTween.MoveTo (Menuplay.gameObject, iTween.Hash ("x", MenuplayPos.x, "y", MenuplayPos.y, "time", 0.5, "delay", 2, "easetype", "easeOutQuint"));
		iTween.MoveTo (MenuStore.gameObject, iTween.Hash ("x", MenuStorePos.x, "y", MenuStorePos.y, "time", 0.5, "delay", 2.1, "easetype", "easeOutQuint"));
		iTween.MoveTo (moregames.gameObject, iTween.Hash ("x", moregamesPos.x, "y", moregamesPos.y, "time", 0.5, "delay", 2.2, "easetype", "easeOutQuint"));
	}
	/// <summary>
	/// Sends the main-menu textures to off-screen viewport positions above, below or beside the
	/// 0..1 range.
	/// </summary>
	void menuTweenOUT ()
	{
		iTween.MoveTo (horseTitle.gameObject, iTween.Hash ("x", horseTitlePos.x, "y", 1.30f, "time", 0.5, "delay", 0.2, "easetype", "easeOutQuint"));
		iTween.MoveTo (menuRun.gameObject, iTween.Hash ("x", -0.46f, "y", 0.59f, "time", 0.5, "delay", 0.3, "easetype", "easeOutQuint"));
		iTween.MoveTo (oTitle.gameObject, iTween.Hash ("x", oTitlePos.x, "y", oTitlePos.y, "time", 0.5, "delay", 0.4, "easetype", "easeOutQuint"));
		// oTitle is not moved away; it fades to alpha 0 over 0.8 s instead.
		iTween.FadeTo (oTitle.gameObject, iTween.Hash ("alpha", 0, "time", 0.8, "delay", 0.1, "easetype", "easeOutQuint"));
		iTween.MoveTo (Text3d.gameObject, iTween.Hash ("x", 1.28f, "y", 0.6f, "time", 0.5, "delay", 0.5, "easetype", "easeOutQuint"));
		iTween.MoveTo (acchivements.gameObject, iTween.Hash ("x", acchivementsPos.x, "y", 1.05f, "time", 0.5, "delay", 0.6, "easetype", "easeOutQuint"));
		iTween.MoveTo (leaderboards.gameObject, iTween.Hash ("x", leaderboardsPos.x, "y", 1.05f, "time", 0.5, "delay", 0.7, "easetype", "easeOutQuint"));
		iTween.MoveTo (MenuSetting.gameObject, iTween.Hash ("x", MenuSettingPos.x, "y", -0.48f, "time", 0.5, "delay", 0.8, "easetype", "easeOutQuint"));
		iTween.MoveTo (MenuStore.gameObject, iTween.Hash ("x", MenuStorePos.x, "y", -0.34f, "time", 0.5, "delay", 0.9, "easetype", "easeOutQuint"));
		iTween.MoveTo (moregames.gameObject, iTween.Hash ("x", moregamesPos.x, "y", -0.22f, "time", 0.5, "delay", 1, "easetype", "easeOutQuint"));
		iTween.MoveTo (Menuplay.gameObject, iTween.Hash ("x", MenuplayPos.x, "y", -0.59f, "time", 0.5, "delay", 1.1, "easetype", "easeOutQuint"));
		iTween.MoveTo (menuStick.gameObject, iTween.Hash ("x", menuStickPos.x, "y", -1.21f, "time", 0.5, "delay", 1.2, "easetype", "easeOutQuint"));
	}

	/// <summary>
	/// Brings in the selection screen for the current horseIndex, moving only that horse's card
	/// on-screen. The arrows are dimmed to alpha 0.1 at either end of the 1..6 range. The arrows
	/// and the play, home and store buttons follow with delays up to 2 s.
	/// </summary>
	void selectHorseIN ()
	{
		// Runs the level-complete action 2.3 s after the screen starts coming in.
		Invoke ("Ad_LvlCmplt_RunAction", 2.3f);
		iTween.MoveTo (selectHorseBoard.gameObject, iTween.Hash ("x", selectHorseBoardPos.x, "y", selectHorseBoardPos.y, "time", 0.5, "delay", 1.4, "easetype", "easeOutQuint"));
		// Only x is given, so the coin badge and the tag keep their current y.
		iTween.MoveTo(CoinsTexture.gameObject, iTween.Hash("x", 0.06, "time", 0.5, "delay", 1.4, "easetype", "easeOutQuint"));
		iTween.MoveTo(CharCost[0].gameObject, iTween.Hash("x", .73, "time", 0.5, "delay", 1.4, "easetype", "easeOutQuint"));
		// Index 1 is the only branch that also parks tags 1..5 at x 1.5. The other branches leave
		// the tags where they are.
		if (horseIndex == 1) {
			iTween.MoveTo (Horse1GUI.gameObject, iTween.Hash ("x", Horse1GUIPos.x, "y", Horse1GUIPos.y, "time", 0.5, "delay", 1.5, "easetype", "easeOutQuint"));
			iTween.FadeTo (previous.gameObject, iTween.Hash ("alpha", 0.1, "time", 4, "delay", 0.1, "easetype", "easeOutQuint"));
			iTween.FadeTo (next.gameObject, iTween.Hash ("alpha", 1, "time", 4, "delay", 0.1, "easetype", "easeOutQuint"));
			iTween.MoveTo(CharCost[0].gameObject, iTween.Hash("x", .73, "time", 0.5, "delay", 1.4, "easetype", "easeOutQuint"));
			for (int i=1;i<=5;i++) {
				iTween.MoveTo(CharCost[i].gameObject, iTween.Hash("x", 1.5, "time", 0.5, "delay", 1.4, "easetype", "easeOutQuint"));
			}
		} else if (horseIndex == 2) {
			iTween.MoveTo (Horse2GUI.gameObject, iTween.Hash ("x", Horse1GUIPos.x, "y", Horse1GUIPos.y, "time", 0.5, "delay", 1.5, "easetype", "easeOutQuint"));
			iTween.FadeTo (previous.gameObject, iTween.Hash ("alpha", 1, "time", 4, "delay", 0.1, "easetype", "easeOutQuint"));
			iTween.FadeTo (next.gameObject, iTween.Hash ("alpha", 1, "time", 4, "delay", 0.1, "easetype", "easeOutQuint"));
		} else if (horseIndex == 3) {
			iTween.MoveTo (Horse3GUI.gameObject, iTween.Hash ("x", Horse1GUIPos.x, "y", Horse1GUIPos.y, "time", 0.5, "delay", 1.5, "easetype", "easeOutQuint"));
			iTween.FadeTo (previous.gameObject, iTween.Hash ("alpha", 1, "time", 4, "delay", 0.1, "easetype", "easeOutQuint"));
			iTween.FadeTo (next.gameObject, iTween.Hash ("alpha", 1, "time", 4, "delay", 0.1, "easetype", "easeOutQuint"));
		} else if (horseIndex == 4) {
			iTween.MoveTo (Horse4GUI.gameObject, iTween.Hash ("x", Horse1GUIPos.x, "y", Horse1GUIPos.y, "time", 0.5, "delay", 1.5, "easetype", "easeOutQuint"));
			iTween.FadeTo (previous.gameObject, iTween.Hash ("alpha", 1, "time", 4, "delay", 0.1, "easetype", "easeOutQuint"));
			iTween.FadeTo (next.gameObject, iTween.Hash ("alpha", 1, "time", 4, "delay", 0.1, "easetype", "easeOutQuint"));
		} else if (horseIndex == 5) {
			iTween.MoveTo (Horse5GUI.gameObject, iTween.Hash ("x", Horse1GUIPos.x, "y", Horse1GUIPos.y, "time", 0.5, "delay", 1.5, "easetype", "easeOutQuint"));
			iTween.FadeTo (previous.gameObject, iTween.Hash ("alpha", 1, "time", 4, "delay", 0.1, "easetype", "easeOutQuint"));
			iTween.FadeTo (next.gameObject, iTween.Hash ("alpha", 1, "time", 4, "delay", 0.1, "easetype", "easeOutQuint"));
		} else if (horseIndex == 6) {
			iTween.MoveTo (Horse6GUI.gameObject, iTween.Hash ("x", Horse1GUIPos.x, "y", Horse1GUIPos.y, "time", 0.5, "delay", 1.5, "easetype", "easeOutQuint"));
			iTween.FadeTo (previous.gameObject, iTween.Hash ("alpha", 1, "time", 4, "delay", 0.1, "easetype", "easeOutQuint"));
			// At horse 6, next is dimmed instead of previous, because no later horse exists.
			iTween.FadeTo (next.gameObject, iTween.Hash ("alpha", 0.1, "time", 4, "delay", 0.1, "easetype", "easeOutQuint"));
		}
		
		// Shared by every branch: the navigation buttons slide in after the card.
		iTween.MoveTo (next.gameObject, iTween.Hash ("x", nextPos.x, "y", nextPos.y, "time", 0.5, "delay", 1.7, "easetype", "easeOutQuint"));
		iTween.MoveTo (previous.gameObject, iTween.Hash ("x", previousPos.x, "y", previousPos.y, "time", 0.5, "delay", 1.9, "easetype", "easeOutQuint"));
		iTween.MoveTo (Selectionplay.gameObject, iTween.Hash ("x", 0.44f, "y", -0.02f, "time", 0.5, "delay", 1.9, "easetype", "easeOutQuint"));
		iTween.MoveTo (SelectionHome.gameObject, iTween.Hash ("x", 0.599f, "y", SettingsHomePos.y, "time", 0.5, "delay", 2, "easetype", "easeOutQuint"));
		iTween.MoveTo (SelectionStore.gameObject, iTween.Hash ("x", 0.36f, "y", SettingsHomePos.y, "time", 0.5, "delay", 2, "easetype", "easeOutQuint"));
		
	}
	/// <summary>
	/// Passes the level-complete page id and 1 to gameConfigs.mee.runActions.
	/// </summary>
	void Ad_LvlCmplt_RunAction()
	{
		gameConfigs.mee.runActions(LoadXML.LEVELCOMPLETE_page, 1);
		print ("Calling Level Complete Run Action");
	}

	/// <summary>
	/// Reverses selectHorseIN no matter which horse is shown. All six cards go to x 1.07, the
	/// buttons drop below the screen and every tag goes to x 1.5, so the next selectHorseIN starts
	/// from a known layout.
	/// </summary>
	void selectHorseOUT ()
	{
		iTween.MoveTo (selectHorseBoard.gameObject, iTween.Hash ("x", selectHorseBoardPos.x, "y", 0.99f, "time", 0.5, "delay", 0.1, "easetype", "easeOutQuint"));
		iTween.MoveTo (Horse1GUI.gameObject, iTween.Hash ("x", 1.07f, "y", Horse1GUIPos.y, "time", 0.5, "delay", 0.3, "easetype", "easeOutQuint"));
		iTween.MoveTo (Horse2GUI.gameObject, iTween.Hash ("x", 1.07f, "y", Horse2GUIPos.y, "time", 0.5, "delay", 0.3, "easetype", "easeOutQuint"));
		iTween.MoveTo (Horse3GUI.gameObject, iTween.Hash ("x", 1.07f, "y", Horse3GUIPos.y, "time", 0.5, "delay", 0.3, "easetype", "easeOutQuint"));
		iTween.MoveTo (Horse4GUI.gameObject, iTween.Hash ("x", 1.07f, "y", Horse4GUIPos.y, "time", 0.5, "delay", 0.3, "easetype", "easeOutQuint"));
		iTween.MoveTo (Horse5GUI.gameObject, iTween.Hash ("x", 1.07f, "y", Horse5GUIPos.y, "time", 0.5, "delay", 0.3, "easetype", "easeOutQuint"));
		iTween.MoveTo (Horse6GUI.gameObject, iTween.Hash ("x", 1.07f, "y", Horse6GUIPos.y, "time", 0.5, "delay", 0.3, "easetype", "easeOutQuint"));
		iTween.MoveTo (next.gameObject, iTween.Hash ("x", nextPos.x, "y", -0.13f, "time", 0.5, "delay", 0.6, "easetype", "easeOutQuint"));
		iTween.MoveTo (previous.gameObject, iTween.Hash ("x", -0.13f, "y", -0.13f, "time", 0.5, "delay", 0.7, "easetype", "easeOutQuint"));
		iTween.MoveTo (Selectionplay.gameObject, iTween.Hash ("x", 0.44f, "y", -0.49f, "time", 0.5, "delay", 0.9, "easetype", "easeOutQuint"));
		iTween.MoveTo (SelectionHome.gameObject, iTween.Hash ("x", 0.599f, "y", -0.49f, "time", 0.5, "delay", 1, "easetype", "easeOutQuint"));
		iTween.MoveTo (SelectionStore.gameObject, iTween.Hash ("x", 0.36f, "y", -0.49f, "time", 0.5, "delay", 1, "easetype", "easeOutQuint"));
		// The coin badge leaves at once (delay 0) to x -1.
		iTween.MoveTo(CoinsTexture.gameObject, iTween.Hash("x", -1, "time", 0.5, "delay", 0, "easetype", "easeOutQuint"));
		
		for(int i=0;i<=5;i++)
		{
			iTween.MoveTo(CharCost[i].gameObject, iTween.Hash("x", 1.5, "time", 0.5, "delay", 0, "easetype", "easeOutQuint"));
		}
	}

	/// <summary>
	/// Brings in the settings board, title, home, more-games and sound textures with delays from
	/// 1.2 s, after the menu has moved out.
	/// </summary>
	void SettingsTweenIN()
	{
		iTween.MoveTo (SettingsBoard.gameObject, iTween.Hash ("x", SettingsBoardPos.x, "y", SettingsBoardPos.y, "time", 0.5, "delay", 1.2, "easetype", "easeOutQuint"));
		iTween.MoveTo (settingTitle.gameObject, iTween.Hash ("x", settingTitlePos.x, "y", settingTitlePos.y, "time", 0.5, "delay", 1.4, "easetype", "easeOutQuint"));
		iTween.MoveTo (SettingsHome.gameObject, iTween.Hash ("x", SettingsHomePos.x, "y", SettingsHomePos.y, "time", 0.5, "delay", 1.5, "easetype", "easeOutQuint"));
		iTween.MoveTo (moregamesSett.gameObject, iTween.Hash ("x", moregamesSettPos.x, "y", moregamesSettPos.y, "time", 0.5, "delay", 1.7, "easetype", "easeOutQuint"));
		iTween.MoveTo (soundOn.gameObject, iTween.Hash ("x", soundOnPos.x, "y", soundOnPos.y, "time", 0.5, "delay", 1.9, "easetype", "easeOutQuint"));
	}

	/// <summary>
	/// Moves the settings textures off-screen. The board leaves last, at 0.8 s, after the buttons
	/// on it.
	/// </summary>
	void SettingsTweenOUT ()
	{
		iTween.MoveTo (SettingsBoard.gameObject, iTween.Hash ("x", SettingsBoardPos.x, "y", 1.1f, "time", 0.5, "delay", 0.8, "easetype", "easeOutQuint"));
		iTween.MoveTo (settingTitle.gameObject, iTween.Hash ("x", 1.08f, "y", 0.92f, "time", 0.5, "delay", 0.2, "easetype", "easeOutQuint"));
		iTween.MoveTo (SettingsHome.gameObject, iTween.Hash ("x", SettingsHomePos.x, "y", -0.33f, "time", 0.5, "delay", 0.3, "easetype", "easeOutQuint"));
		iTween.MoveTo (moregamesSett.gameObject, iTween.Hash ("x", moregamesSettPos.x, "y", -0.33f, "time", 0.5, "delay", 0.5, "easetype", "easeOutQuint"));
		iTween.MoveTo (soundOn.gameObject, iTween.Hash ("x", soundOnPos.x, "y", -0.33f, "time", 0.5, "delay", 0.6, "easetype", "easeOutQuint"));
	}

	/// <summary>
	/// Brings in the store textures; both buy buttons arrive together at 1.7 s.
	/// </summary>
	void storeTweenIN()
	{
		iTween.MoveTo (StoreBoard.gameObject, iTween.Hash ("x", StoreBoardPos.x, "y", StoreBoardPos.y, "time", 0.5, "delay", 1.2, "easetype", "easeOutQuint"));
		iTween.MoveTo (StoreTitle.gameObject, iTween.Hash ("x", StoreTitlePos.x, "y", StoreTitlePos.y, "time", 0.5, "delay", 1.5, "easetype", "easeOutQuint"));
		iTween.MoveTo (BuyNoAds.gameObject, iTween.Hash ("x", BuyNoAdsPos.x, "y", BuyNoAdsPos.y, "time", 0.5, "delay", 1.7, "easetype", "easeOutQuint"));
		iTween.MoveTo (BuyHorses.gameObject, iTween.Hash ("x", BuyHorsesPos.x, "y", BuyHorsesPos.y, "time", 0.5, "delay", 1.7, "easetype", "easeOutQuint"));
		iTween.MoveTo (StoreHome.gameObject, iTween.Hash ("x", StoreHomePos.x, "y", StoreHomePos.y, "time", 0.5, "delay", 1.8, "easetype", "easeOutQuint"));
		iTween.MoveTo (moregamesStore.gameObject, iTween.Hash ("x", moregamesStorePos.x, "y", moregamesStorePos.y, "time", 0.5, "delay", 1.9, "easetype", "easeOutQuint"));
	}
	
	/// <summary>
	/// Moves the store textures off-screen. The buy buttons leave sideways past opposite edges and
	/// the board leaves last.
	/// </summary>
	void storeTweenOUT()
	{
		iTween.MoveTo (StoreBoard.gameObject, iTween.Hash ("x", StoreBoardPos.x, "y", 1.07f, "time", 0.5, "delay", 0.7, "easetype", "easeOutQuint"));
		iTween.MoveTo (StoreTitle.gameObject, iTween.Hash ("x", 1.29f, "y", 0.97f, "time", 0.5, "delay", 0.3, "easetype", "easeOutQuint"));
		iTween.MoveTo (BuyNoAds.gameObject, iTween.Hash ("x", -0.34f, "y", BuyNoAdsPos.y, "time", 0.5, "delay", 0.4, "easetype", "easeOutQuint"));
		iTween.MoveTo (BuyHorses.gameObject, iTween.Hash ("x", 1.31f, "y", BuyHorsesPos.y, "time", 0.5, "delay", 0.4, "easetype", "easeOutQuint"));
		iTween.MoveTo (StoreHome.gameObject, iTween.Hash ("x", StoreHomePos.x, "y", -0.28f, "time", 0.5, "delay", 0.6, "easetype", "easeOutQuint"));
		iTween.MoveTo (moregamesStore.gameObject, iTween.Hash ("x", moregamesStorePos.x, "y", -0.28f, "time", 0.5, "delay", 0.6, "easetype", "easeOutQuint"));
	}
	/// <summary>
	/// Reopens the next/previous gate. It is only called through Invoke with a 3 s delay.
	/// </summary>
	void makeHorseRunFun ()
	{
		makeHorseRun = true;
	}
	/// <summary>
	/// Handles clicks each frame, release first and then press. It then recycles horses that have
	/// run past z -30 by putting them back at horseStartPos, ready to run in again.
	/// </summary>
	void Update ()
	{
		buttonClickFun(Input.mousePosition);
		buttonClickFunDown(Input.mousePosition);
		
		// -30 lies between the viewing spot (-15) and the exit target (-35), so only a horse being
		// sent away crosses it.
		if (horse1.transform.position.z <= -30) {
			horse1.transform.position = horseStartPos;
		}
		if (horse2.transform.position.z <= -30) {
			horse2.transform.position = horseStartPos;
		}
		if (horse3.transform.position.z <= -30) {
			horse3.transform.position = horseStartPos;
		}
		if (horse4.transform.position.z <= -30) {
			horse4.transform.position = horseStartPos;
		}
		if (horse5.transform.position.z <= -30) {
			horse5.transform.position = horseStartPos;
		}
		if (horse6.transform.position.z <= -30) {
			horse6.transform.position = horseStartPos;
		}
	}

	/// <summary>
	/// On mouse press, shrinks each button under the pointer by tweening its scale negative.
	/// -0.02/-0.03 removes 2% of screen width and 3% of screen height from a GUITexture's
	/// inset-based size; the play button uses -0.05/-0.08. buttonClickFun sets the scale back to 0
	/// on release.
	/// </summary>
	private void buttonClickFunDown(Vector2 positions)
	{

		// Skipped while the more-games view is flagged as showing, so taps meant for that view do
		// not reach these buttons.
		if (Input.GetMouseButtonDown (0) && !WebViewTest.ismoreGamesShowing) {
			if (Menuplay.GetScreenRect().Contains(positions)) {
				iTween.ScaleTo (Menuplay.gameObject, iTween.Hash ("x", -.05, "y", -.08, "time", 0.1, "delay", 0, "easetype", "easeOutQuint"));
			}
			if (leaderboards.GetScreenRect().Contains(positions)) {
				iTween.ScaleTo (leaderboards.gameObject, iTween.Hash ("x", -.02, "y", -.03, "time", 0.1, "delay", 0, "easetype", "easeOutQuint"));
			}
			if (acchivements.GetScreenRect().Contains(positions)) {
				iTween.ScaleTo (acchivements.gameObject, iTween.Hash ("x", -.02, "y", -.03, "time", 0.1, "delay", 0, "easetype", "easeOutQuint"));
			}
			if (MenuSetting.GetScreenRect().Contains(positions)) {
				iTween.ScaleTo (MenuSetting.gameObject, iTween.Hash ("x", -.02, "y", -.03, "time", 0.1, "delay", 0, "easetype", "easeOutQuint"));
			}
			if (MenuStore.GetScreenRect().Contains(positions)) {
				iTween.ScaleTo (MenuStore.gameObject, iTween.Hash ("x", -.02, "y", -.03, "time", 0.1, "delay", 0, "easetype", "easeOutQuint"));
			}
			if (next.GetScreenRect().Contains(positions)) {
				iTween.ScaleTo (next.gameObject, iTween.Hash ("x", -.02, "y", -.03, "time", 0.1, "delay", 0, "easetype", "easeOutQuint"));
			}
			if (previous.GetScreenRect().Contains(positions)) {
				iTween.ScaleTo (previous.gameObject, iTween.Hash ("x", -.02, "y", -.03, "time", 0.1, "delay", 0, "easetype", "easeOutQuint"));
			}
			if (Selectionplay.GetScreenRect().Contains(positions)) {
				iTween.ScaleTo (Selectionplay.gameObject, iTween.Hash ("x", -.02, "y", -.03, "time", 0.1, "delay", 0, "easetype", "easeOutQuint"));
			}
			if (SelectionStore.GetScreenRect().Contains(positions)) {
				iTween.ScaleTo (SelectionStore.gameObject, iTween.Hash ("x", -.02, "y", -.03, "time", 0.1, "delay", 0, "easetype", "easeOutQuint"));
			}
			if (SelectionHome.GetScreenRect().Contains(positions)) {
				iTween.ScaleTo (SelectionHome.gameObject, iTween.Hash ("x", -.02, "y", -.03, "time", 0.1, "delay", 0, "easetype", "easeOutQuint"));
			}
			if (BuyNoAds.GetScreenRect().Contains(positions)) {
				iTween.ScaleTo (BuyNoAds.gameObject, iTween.Hash ("x", -.02, "y", -.03, "time", 0.1, "delay", 0, "easetype", "easeOutQuint"));
			}
			if (BuyHorses.GetScreenRect().Contains(positions)) {
				iTween.ScaleTo (BuyHorses.gameObject, iTween.Hash ("x", -.02, "y", -.03, "time", 0.1, "delay", 0, "easetype", "easeOutQuint"));
			}
			if (SettingsHome.GetScreenRect().Contains(positions)) {
				iTween.ScaleTo (SettingsHome.gameObject, iTween.Hash ("x", -.02, "y", -.03, "time", 0.1, "delay", 0, "easetype", "easeOutQuint"));
			}
			if (StoreHome.GetScreenRect().Contains(positions)) {
				iTween.ScaleTo (StoreHome.gameObject, iTween.Hash ("x", -.02, "y", -.03, "time", 0.1, "delay", 0, "easetype", "easeOutQuint"));
			}
		}
	}
	/// <summary>
	/// On mouse release, tests the pointer against every button's screen rect and acts on each hit.
	/// Every test is a separate if, so all buttons under the pointer react in the same frame.
	/// Hidden screens are parked outside the viewport, which keeps their buttons from matching. At
	/// the end every button's scale is reset to 0.
	/// </summary>
	private void buttonClickFun(Vector2 position)
	{
		if (Input.GetMouseButtonUp (0) && !WebViewTest.ismoreGamesShowing) {
			// Leaving the main menu pairs menuTweenOUT with the target screen's in tween.
			if (Menuplay.GetScreenRect().Contains(position)) {
				menuTweenOUT ();
				selectHorseIN ();
				print ("menu Play");
			}
			// If not signed in, a tap only starts sign-in, and a second tap after signing in opens
			// the achievements. The leaderboard button below works the same way.
			if (acchivements.GetScreenRect().Contains(position)) {
				if( !PlayGameServices.isSignedIn() )
					PlayGameServices.authenticate();
				else
					PlayGameServices.showAchievements();
				print ("menu acchivements");
			}
			if (leaderboards.GetScreenRect().Contains(position)) {
				if( !PlayGameServices.isSignedIn() )
					PlayGameServices.authenticate();
				else
					PlayGameServices.showLeaderboard( GSConfig.LB_1, GPGLeaderboardTimeScope.AllTime );
				print ("menu leaderboards");
			}
			// The three more-games buttons, one per screen, all do the same thing.
			if (moregames.GetScreenRect().Contains(position)) {
				gameConfigs.moreGames ();
				print ("menu moregames");
			}
			if (moregamesSett.GetScreenRect().Contains(position)) {
				gameConfigs.moreGames ();
				print ("Sett moregames");
			}
			if (moregamesStore.GetScreenRect().Contains(position)) {
				gameConfigs.moreGames ();
				print ("Store moregames");
			}
			if (MenuSetting.GetScreenRect().Contains(position)) {
				print ("menu MenuSetting");
				menuTweenOUT ();
				SettingsTweenIN ();
			}
			if (MenuStore.GetScreenRect().Contains(position)) {
				print ("menu MenuStore");
				menuTweenOUT ();
				storeTweenIN();
			}
			// Steps to the next horse only while the 3 s gate is open.
			if (next.GetScreenRect().Contains(position) && makeHorseRun) {
				// After any forward tap an earlier horse exists, so previous is undimmed.
				iTween.FadeTo (previous.gameObject, iTween.Hash ("alpha", 1, "time", 4, "delay", 0.1, "easetype", "easeOutQuint"));
				print ("next..........................");
				// The gate closes now and reopens in 3 s even at horse 6, where horseIndex < 6
				// fails and nothing else moves.
				Invoke ("makeHorseRunFun", 3);
				makeHorseRun = false;
				// Each case follows the same pattern for the new index N. Five cards go to x 1.07
				// and card N comes on after 1.5 s. Horse N is placed at horseStartPos and runs to
				// z -15 over 2 s while horse N-1 runs out to z -35 over 3 s, and both animators
				// get a short run pulse. Tag N-1 goes to x .73 and the rest to 1.5. The play
				// button's alpha is set from horse N's lock.
				if (horseIndex < 6) {
					horseIndex++;
					if (horseIndex == 2) {
						iTween.MoveTo (Horse1GUI.gameObject, iTween.Hash ("x", 1.07f, "y", Horse1GUIPos.y, "time", 0.5, "delay", 0.3, "easetype", "easeOutQuint"));
						iTween.MoveTo (Horse6GUI.gameObject, iTween.Hash ("x", 1.07f, "y", Horse6GUIPos.y, "time", 0.5, "delay", 0.3, "easetype", "easeOutQuint"));
						iTween.MoveTo (Horse3GUI.gameObject, iTween.Hash ("x", 1.07f, "y", Horse3GUIPos.y, "time", 0.5, "delay", 0.3, "easetype", "easeOutQuint"));
						iTween.MoveTo (Horse4GUI.gameObject, iTween.Hash ("x", 1.07f, "y", Horse4GUIPos.y, "time", 0.5, "delay", 0.3, "easetype", "easeOutQuint"));
						iTween.MoveTo (Horse5GUI.gameObject, iTween.Hash ("x", 1.07f, "y", Horse5GUIPos.y, "time", 0.5, "delay", 0.3, "easetype", "easeOutQuint"));
						// The incoming card waits 1.5 s, after the other cards have left (0.3 s
						// delay + 0.5 s move).
						iTween.MoveTo (Horse2GUI.gameObject, iTween.Hash ("x", Horse1GUIPos.x, "y", Horse1GUIPos.y, "time", 0.5, "delay", 1.5, "easetype", "easeOutQuint"));

						
						// The incoming horse is teleported to the start point first, so its run
						// always begins at z 200.
						horse2.transform.position = horseStartPos;
						iTween.MoveTo (horse1, iTween.Hash ("x", 61, "y", -2.2, "z", -35, "time", 3));
						iTween.MoveTo (horse2, iTween.Hash ("x", 61, "y", -2.2, "z", -15, "time", 2));
						// Both animators get run = true. makeRunFalse clears it on all six 0.1 s
						// later, so the bool is only a short pulse.
						animatHorse1.SetBool ("run", true);
						animatHorse2.SetBool ("run", true);
						Invoke ("makeRunFalse", 0.1f);
						print ("horseIndex 2");
						
						// The play button's alpha doubles as the lock flag: 0.2 when locked, 0.5
						// when unlocked. The play handler only accepts alpha above 0.2.
						if(PlayerPrefs.GetString(GameEnums.Char2Unlocked)=="false")
						{
							Selectionplay.color=new Vector4(.5f,.5f,.5f,.2f);
							
						}
						else
						{
							Selectionplay.color=new Vector4(.5f,.5f,.5f,.5f);
						}
						
						// The tag index is the horse number minus one. With horseIndex 2,
						// CharCost[1] moves to x .73 after 1 s and the others leave after 0.5 s.
						for(int i=0;i<=5;i++)
						{
							if(i==1)
							{
								iTween.MoveTo(CharCost[1].gameObject, iTween.Hash("x", .73, "time", 0.5, "delay", 1, "easetype", "easeOutQuint"));
								
							}
							else
							{
								iTween.MoveTo(CharCost[i].gameObject, iTween.Hash("x", 1.5, "time", 0.5, "delay", 0.5, "easetype", "easeOutQuint"));
								
							}
						}
						
						
					} else if (horseIndex == 3) {
						iTween.MoveTo (Horse1GUI.gameObject, iTween.Hash ("x", 1.07f, "y", Horse1GUIPos.y, "time", 0.5, "delay", 0.3, "easetype", "easeOutQuint"));
						iTween.MoveTo (Horse2GUI.gameObject, iTween.Hash ("x", 1.07f, "y", Horse2GUIPos.y, "time", 0.5, "delay", 0.3, "easetype", "easeOutQuint"));
						iTween.MoveTo (Horse6GUI.gameObject, iTween.Hash ("x", 1.07f, "y", Horse6GUIPos.y, "time", 0.5, "delay", 0.3, "easetype", "easeOutQuint"));
						iTween.MoveTo (Horse4GUI.gameObject, iTween.Hash ("x", 1.07f, "y", Horse4GUIPos.y, "time", 0.5, "delay", 0.3, "easetype", "easeOutQuint"));
						iTween.MoveTo (Horse5GUI.gameObject, iTween.Hash ("x", 1.07f, "y", Horse5GUIPos.y, "time", 0.5, "delay", 0.3, "easetype", "easeOutQuint"));
						iTween.MoveTo (Horse3GUI.gameObject, iTween.Hash ("x", Horse1GUIPos.x, "y", Horse1GUIPos.y, "time", 0.5, "delay", 1.5, "easetype", "easeOutQuint"));

						
						horse3.transform.position = horseStartPos;
						iTween.MoveTo (horse2, iTween.Hash ("x", 61, "y", -2.2, "z", -35, "time", 3));
						iTween.MoveTo (horse3, iTween.Hash ("x", 61, "y", -2.2, "z", -15, "time", 2));
						animatHorse2.SetBool ("run", true);
						animatHorse3.SetBool ("run", true);
						Invoke ("makeRunFalse", 0.1f);
						
						
						for(int i=0;i<=5;i++)
						{
							if(i==2)
							{
								iTween.MoveTo(CharCost[2].gameObject, iTween.Hash("x", .73, "time", 0.5, "delay", 1, "easetype", "easeOutQuint"));
								
							}
							else
							{
								iTween.MoveTo(CharCost[i].gameObject, iTween.Hash("x", 1.5, "time", 0.5, "delay", 0.5, "easetype", "easeOutQuint"));
								
							}
							
						}
						
						// Horse 3's lock decides the play alpha, as in the case above.
						if(PlayerPrefs.GetString(GameEnums.Char3Unlocked)=="false")
						{
							Selectionplay.color=new Vector4(.5f,.5f,.5f,.2f);
							
						}
						else
						{
							Selectionplay.color=new Vector4(.5f,.5f,.5f,.5f);
						}
					} else if (horseIndex == 4) {
						iTween.MoveTo (Horse1GUI.gameObject, iTween.Hash ("x", 1.07f, "y", Horse1GUIPos.y, "time", 0.5, "delay", 0.3, "easetype", "easeOutQuint"));
						iTween.MoveTo (Horse2GUI.gameObject, iTween.Hash ("x", 1.07f, "y", Horse2GUIPos.y, "time", 0.5, "delay", 0.3, "easetype", "easeOutQuint"));
						iTween.MoveTo (Horse3GUI.gameObject, iTween.Hash ("x", 1.07f, "y", Horse3GUIPos.y, "time", 0.5, "delay", 0.3, "easetype", "easeOutQuint"));
						iTween.MoveTo (Horse6GUI.gameObject, iTween.Hash ("x", 1.07f, "y", Horse6GUIPos.y, "time", 0.5, "delay", 0.3, "easetype", "easeOutQuint"));
						iTween.MoveTo (Horse5GUI.gameObject, iTween.Hash ("x", 1.07f, "y", Horse5GUIPos.y, "time", 0.5, "delay", 0.3, "easetype", "easeOutQuint"));
						iTween.MoveTo (Horse4GUI.gameObject, iTween.Hash ("x", Horse1GUIPos.x, "y", Horse1GUIPos.y, "time", 0.5, "delay", 1.5, "easetype", "easeOutQuint"));

						
						horse4.transform.position = horseStartPos;
						iTween.MoveTo (horse3, iTween.Hash ("x", 61, "y", -2.2, "z", -35, "time", 3));
						iTween.MoveTo (horse4, iTween.Hash ("x", 61, "y", -2.2, "z", -15, "time", 2));
						animatHorse3.SetBool ("run", true);
						animatHorse4.SetBool ("run", true);
						Invoke ("makeRunFalse", 0.1f);
						
						for(int i=0;i<=5;i++)
						{
							if(i==3)
							{
								iTween.MoveTo(CharCost[3].gameObject, iTween.Hash("x", .73, "time", 0.5, "delay", 1, "easetype", "easeOutQuint"));
								
							}
							else
							{
								iTween.MoveTo(CharCost[i].gameObject, iTween.Hash("x", 1.5, "time", 0.5, "delay", 0.5, "easetype", "easeOutQuint"));
								
							}
							
						}
						
						if(PlayerPrefs.GetString(GameEnums.Char4Unlocked)=="false")
						{
							Selectionplay.color=new Vector4(.5f,.5f,.5f,.2f);
							
						}
						else
						{
							Selectionplay.color=new Vector4(.5f,.5f,.5f,.5f);
						}
					} else if (horseIndex == 5) {
						iTween.MoveTo (Horse1GUI.gameObject, iTween.Hash ("x", 1.07f, "y", Horse1GUIPos.y, "time", 0.5, "delay", 0.3, "easetype", "easeOutQuint"));
						iTween.MoveTo (Horse2GUI.gameObject, iTween.Hash ("x", 1.07f, "y", Horse2GUIPos.y, "time", 0.5, "delay", 0.3, "easetype", "easeOutQuint"));
						iTween.MoveTo (Horse3GUI.gameObject, iTween.Hash ("x", 1.07f, "y", Horse3GUIPos.y, "time", 0.5, "delay", 0.3, "easetype", "easeOutQuint"));
						iTween.MoveTo (Horse4GUI.gameObject, iTween.Hash ("x", 1.07f, "y", Horse4GUIPos.y, "time", 0.5, "delay", 0.3, "easetype", "easeOutQuint"));
						iTween.MoveTo (Horse6GUI.gameObject, iTween.Hash ("x", 1.07f, "y", Horse6GUIPos.y, "time", 0.5, "delay", 0.3, "easetype", "easeOutQuint"));
						// Horse5GUIPos holds the same values as Horse1GUIPos, so this card lands
						// where every other card does.
						iTween.MoveTo (Horse5GUI.gameObject, iTween.Hash ("x", Horse5GUIPos.x, "y", Horse5GUIPos.y, "time", 0.5, "delay", 1.5, "easetype", "easeOutQuint"));

						
						horse5.transform.position = horseStartPos;
						iTween.MoveTo (horse4, iTween.Hash ("x", 61, "y", -2.2, "z", -35, "time", 3));
						iTween.MoveTo (horse5, iTween.Hash ("x", 61, "y", -2.2, "z", -15, "time", 2));
						animatHorse4.SetBool ("run", true);
						animatHorse5.SetBool ("run", true);
						Invoke ("makeRunFalse", 0.1f);
						
						for(int i=0;i<=5;i++)
						{
							if(i==4)
							{
								iTween.MoveTo(CharCost[4].gameObject, iTween.Hash("x", .73, "time", 0.5, "delay", 1, "easetype", "easeOutQuint"));
								
							}
							else
							{
								iTween.MoveTo(CharCost[i].gameObject, iTween.Hash("x", 1.5, "time", 0.5, "delay", 0.5, "easetype", "easeOutQuint"));
								
							}
							
						}
						
						if(PlayerPrefs.GetString(GameEnums.Char5Unlocked)=="false")
						{
							Selectionplay.color=new Vector4(.5f,.5f,.5f,.2f);
							
						}
						else
						{
							Selectionplay.color=new Vector4(.5f,.5f,.5f,.5f);
						}
					} else if (horseIndex == 6) {
						iTween.MoveTo (Horse1GUI.gameObject, iTween.Hash ("x", 1.07f, "y", Horse1GUIPos.y, "time", 0.5, "delay", 0.3, "easetype", "easeOutQuint"));
						iTween.MoveTo (Horse2GUI.gameObject, iTween.Hash ("x", 1.07f, "y", Horse2GUIPos.y, "time", 0.5, "delay", 0.3, "easetype", "easeOutQuint"));
						iTween.MoveTo (Horse3GUI.gameObject, iTween.Hash ("x", 1.07f, "y", Horse3GUIPos.y, "time", 0.5, "delay", 0.3, "easetype", "easeOutQuint"));
						iTween.MoveTo (Horse4GUI.gameObject, iTween.Hash ("x", 1.07f, "y", Horse4GUIPos.y, "time", 0.5, "delay", 0.3, "easetype", "easeOutQuint"));
						iTween.MoveTo (Horse5GUI.gameObject, iTween.Hash ("x", 1.07f, "y", Horse5GUIPos.y, "time", 0.5, "delay", 0.3, "easetype", "easeOutQuint"));
						iTween.MoveTo (Horse6GUI.gameObject, iTween.Hash ("x", Horse1GUIPos.x, "y", Horse1GUIPos.y, "time", 0.5, "delay", 1.5, "easetype", "easeOutQuint"));

						
						horse6.transform.position = horseStartPos;
						iTween.MoveTo (horse5, iTween.Hash ("x", 61, "y", -2.2, "z", -35, "time", 3));
						iTween.MoveTo (horse6, iTween.Hash ("x", 61, "y", -2.2, "z", -15, "time", 2));
						animatHorse5.SetBool ("run", true);
						animatHorse6.SetBool ("run", true);
						Invoke ("makeRunFalse", 0.1f);
						
						for(int i=0;i<=5;i++)
						{
							if(i==5)
							{
								iTween.MoveTo(CharCost[5].gameObject, iTween.Hash("x", .73, "time", 0.5, "delay", 1, "easetype", "easeOutQuint"));
								
							}
							else
							{
								iTween.MoveTo(CharCost[i].gameObject, iTween.Hash("x", 1.5, "time", 0.5, "delay", 0.5, "easetype", "easeOutQuint"));
								
							}
							
						}
						if(PlayerPrefs.GetString(GameEnums.Char6Unlocked)=="false")
						{
							Selectionplay.color=new Vector4(.5f,.5f,.5f,.2f);
							
						}
						else
						{
							Selectionplay.color=new Vector4(.5f,.5f,.5f,.5f);
						}
						
						// Horse 6 is the last one, so next is dimmed.
						iTween.FadeTo (next.gameObject, iTween.Hash ("alpha", 0.1, "time", 1, "delay", 0.1, "easetype", "easeOutQuint"));
					}
				}
			}
			// Mirrors the next handler with the same 3 s gate. At horse 1 nothing moves; the tap
			// only re-arms the gate.
			if (previous.GetScreenRect().Contains(position)&& makeHorseRun) {
				iTween.FadeTo (next.gameObject, iTween.Hash ("alpha", 1, "time", 4, "delay", 0.1, "easetype", "easeOutQuint"));
				print ("previous");
				Invoke ("makeHorseRunFun", 3);
				makeHorseRun = false;
				// Each case is the next pattern in reverse: horse N+1 runs out to z -35 while
				// horse N is placed at horseStartPos and runs in.
				if (horseIndex > 1) {
					horseIndex--;
					if (horseIndex == 5) {
						iTween.MoveTo (Horse1GUI.gameObject, iTween.Hash ("x", 1.07f, "y", Horse1GUIPos.y, "time", 0.5, "delay", 0.3, "easetype", "easeOutQuint"));
						iTween.MoveTo (Horse2GUI.gameObject, iTween.Hash ("x", 1.07f, "y", Horse2GUIPos.y, "time", 0.5, "delay", 0.3, "easetype", "easeOutQuint"));
						iTween.MoveTo (Horse3GUI.gameObject, iTween.Hash ("x", 1.07f, "y", Horse3GUIPos.y, "time", 0.5, "delay", 0.3, "easetype", "easeOutQuint"));
						iTween.MoveTo (Horse4GUI.gameObject, iTween.Hash ("x", 1.07f, "y", Horse4GUIPos.y, "time", 0.5, "delay", 0.3, "easetype", "easeOutQuint"));
						iTween.MoveTo (Horse6GUI.gameObject, iTween.Hash ("x", 1.07f, "y", Horse6GUIPos.y, "time", 0.5, "delay", 0.3, "easetype", "easeOutQuint"));
						iTween.MoveTo (Horse5GUI.gameObject, iTween.Hash ("x", Horse1GUIPos.x, "y", Horse1GUIPos.y, "time", 0.5, "delay", 1.5, "easetype", "easeOutQuint"));
						
						horse5.transform.position = horseStartPos;
						iTween.MoveTo (horse6, iTween.Hash ("x", 61, "y", -2.2, "z", -35, "time", 3));
						iTween.MoveTo (horse5, iTween.Hash ("x", 61, "y", -2.2, "z", -15, "time", 2));
						animatHorse6.SetBool ("run", true);
						animatHorse5.SetBool ("run", true);
						Invoke ("makeRunFalse", 0.1f);
						
						for(int i=0;i<=5;i++)
						{
							if(i==4)
							{
								iTween.MoveTo(CharCost[4].gameObject, iTween.Hash("x", .73, "time", 0.5, "delay", 1, "easetype", "easeOutQuint"));
								
							}
							else
							{
								iTween.MoveTo(CharCost[i].gameObject, iTween.Hash("x", 1.5, "time", 0.5, "delay", 0.5, "easetype", "easeOutQuint"));
								
							}
							
						}
						
						if(PlayerPrefs.GetString(GameEnums.Char5Unlocked)=="false")
						{
							Selectionplay.color=new Vector4(.5f,.5f,.5f,.2f);
							
						}
						else
						{
							Selectionplay.color=new Vector4(.5f,.5f,.5f,.5f);
						}
					} else if (horseIndex == 4) {
						iTween.MoveTo (Horse1GUI.gameObject, iTween.Hash ("x", 1.07f, "y", Horse1GUIPos.y, "time", 0.5, "delay", 0.3, "easetype", "easeOutQuint"));
						iTween.MoveTo (Horse2GUI.gameObject, iTween.Hash ("x", 1.07f, "y", Horse2GUIPos.y, "time", 0.5, "delay", 0.3, "easetype", "easeOutQuint"));
						iTween.MoveTo (Horse3GUI.gameObject, iTween.Hash ("x", 1.07f, "y", Horse3GUIPos.y, "time", 0.5, "delay", 0.3, "easetype", "easeOutQuint"));
						iTween.MoveTo (Horse6GUI.gameObject, iTween.Hash ("x", 1.07f, "y", Horse6GUIPos.y, "time", 0.5, "delay", 0.3, "easetype", "easeOutQuint"));
						iTween.MoveTo (Horse5GUI.gameObject, iTween.Hash ("x", 1.07f, "y", Horse5GUIPos.y, "time", 0.5, "delay", 0.3, "easetype", "easeOutQuint"));
						iTween.MoveTo (Horse4GUI.gameObject, iTween.Hash ("x", Horse1GUIPos.x, "y", Horse1GUIPos.y, "time", 0.5, "delay", 1.5, "easetype", "easeOutQuint"));
						
						horse4.transform.position = horseStartPos;
						iTween.MoveTo (horse5, iTween.Hash ("x", 61, "y", -2.2, "z", -35, "time", 3));
						iTween.MoveTo (horse4, iTween.Hash ("x", 61, "y", -2.2, "z", -15, "time", 2));
						animatHorse5.SetBool ("run", true);
						animatHorse4.SetBool ("run", true);
						Invoke ("makeRunFalse", 0.1f);
						
						for(int i=0;i<=5;i++)
						{
							if(i==3)
							{
								iTween.MoveTo(CharCost[3].gameObject, iTween.Hash("x", .73, "time", 0.5, "delay", 1, "easetype", "easeOutQuint"));
								
							}
							else
							{
								iTween.MoveTo(CharCost[i].gameObject, iTween.Hash("x", 1.5, "time", 0.5, "delay", 0.5, "easetype", "easeOutQuint"));
								
							}
							
						}
						if(PlayerPrefs.GetString(GameEnums.Char4Unlocked)=="false")
						{
							Selectionplay.color=new Vector4(.5f,.5f,.5f,.2f);
							
						}
						else
						{
							Selectionplay.color=new Vector4(.5f,.5f,.5f,.5f);
						}
					} else if (horseIndex == 3) {
						iTween.MoveTo (Horse1GUI.gameObject, iTween.Hash ("x", 1.07f, "y", Horse1GUIPos.y, "time", 0.5, "delay", 0.3, "easetype", "easeOutQuint"));
						iTween.MoveTo (Horse2GUI.gameObject, iTween.Hash ("x", 1.07f, "y", Horse2GUIPos.y, "time", 0.5, "delay", 0.3, "easetype", "easeOutQuint"));
						iTween.MoveTo (Horse6GUI.gameObject, iTween.Hash ("x", 1.07f, "y", Horse6GUIPos.y, "time", 0.5, "delay", 0.3, "easetype", "easeOutQuint"));
						iTween.MoveTo (Horse4GUI.gameObject, iTween.Hash ("x", 1.07f, "y", Horse4GUIPos.y, "time", 0.5, "delay", 0.3, "easetype", "easeOutQuint"));
						iTween.MoveTo (Horse5GUI.gameObject, iTween.Hash ("x", 1.07f, "y", Horse5GUIPos.y, "time", 0.5, "delay", 0.3, "easetype", "easeOutQuint"));
						iTween.MoveTo (Horse3GUI.gameObject, iTween.Hash ("x", Horse1GUIPos.x, "y", Horse1GUIPos.y, "time", 0.5, "delay", 1.5, "easetype", "easeOutQuint"));
						
						horse3.transform.position = horseStartPos;
						iTween.MoveTo (horse4, iTween.Hash ("x", 61, "y", -2.2, "z", -35, "time", 3));
						iTween.MoveTo (horse3, iTween.Hash ("x", 61, "y", -2.2, "z", -15, "time", 2));
						animatHorse4.SetBool ("run", true);
						animatHorse3.SetBool ("run", true);
						Invoke ("makeRunFalse", 0.1f);
						for(int i=0;i<=5;i++)
						{
							if(i==2)
							{
								iTween.MoveTo(CharCost[2].gameObject, iTween.Hash("x", .73, "time", 0.5, "delay", 1, "easetype", "easeOutQuint"));
								
							}
							else
							{
								iTween.MoveTo(CharCost[i].gameObject, iTween.Hash("x", 1.5, "time", 0.5, "delay", 0.5, "easetype", "easeOutQuint"));
								
							}
							
						}
						if(PlayerPrefs.GetString(GameEnums.Char3Unlocked)=="false")
						{
							Selectionplay.color=new Vector4(.5f,.5f,.5f,.2f);
							
						}
						else
						{
							Selectionplay.color=new Vector4(.5f,.5f,.5f,.5f);
						}
					} else if (horseIndex == 2) {
						iTween.MoveTo (Horse1GUI.gameObject, iTween.Hash ("x", 1.07f, "y", Horse1GUIPos.y, "time", 0.5, "delay", 0.3, "easetype", "easeOutQuint"));
						iTween.MoveTo (Horse6GUI.gameObject, iTween.Hash ("x", 1.07f, "y", Horse6GUIPos.y, "time", 0.5, "delay", 0.3, "easetype", "easeOutQuint"));
						iTween.MoveTo (Horse3GUI.gameObject, iTween.Hash ("x", 1.07f, "y", Horse3GUIPos.y, "time", 0.5, "delay", 0.3, "easetype", "easeOutQuint"));
						iTween.MoveTo (Horse4GUI.gameObject, iTween.Hash ("x", 1.07f, "y", Horse4GUIPos.y, "time", 0.5, "delay", 0.3, "easetype", "easeOutQuint"));
						iTween.MoveTo (Horse5GUI.gameObject, iTween.Hash ("x", 1.07f, "y", Horse5GUIPos.y, "time", 0.5, "delay", 0.3, "easetype", "easeOutQuint"));
						iTween.MoveTo (Horse2GUI.gameObject, iTween.Hash ("x", Horse1GUIPos.x, "y", Horse1GUIPos.y, "time", 0.5, "delay", 1.5, "easetype", "easeOutQuint"));
						
						horse2.transform.position = horseStartPos;
						iTween.MoveTo (horse3, iTween.Hash ("x", 61, "y", -2.2, "z", -35, "time", 3));
						iTween.MoveTo (horse2, iTween.Hash ("x", 61, "y", -2.2, "z", -15, "time", 2));
						animatHorse3.SetBool ("run", true);
						animatHorse2.SetBool ("run", true);
						Invoke ("makeRunFalse", 0.1f);
						for(int i=0;i<=5;i++)
						{
							if(i==1)
							{
								iTween.MoveTo(CharCost[1].gameObject, iTween.Hash("x", .73, "time", 0.5, "delay", 1, "easetype", "easeOutQuint"));
								
							}
							else
							{
								iTween.MoveTo(CharCost[i].gameObject, iTween.Hash("x", 1.5, "time", 0.5, "delay", 0.5, "easetype", "easeOutQuint"));
								
							}
							
						}
						if(PlayerPrefs.GetString(GameEnums.Char2Unlocked)=="false")
						{
							Selectionplay.color=new Vector4(.5f,.5f,.5f,.2f);
							
						}
						else
						{
							Selectionplay.color=new Vector4(.5f,.5f,.5f,.5f);
						}
					} else if (horseIndex == 1) {
						iTween.MoveTo (Horse6GUI.gameObject, iTween.Hash ("x", 1.07f, "y", Horse6GUIPos.y, "time", 0.5, "delay", 0.3, "easetype", "easeOutQuint"));
						iTween.MoveTo (Horse2GUI.gameObject, iTween.Hash ("x", 1.07f, "y", Horse2GUIPos.y, "time", 0.5, "delay", 0.3, "easetype", "easeOutQuint"));
						iTween.MoveTo (Horse3GUI.gameObject, iTween.Hash ("x", 1.07f, "y", Horse3GUIPos.y, "time", 0.5, "delay", 0.3, "easetype", "easeOutQuint"));
						iTween.MoveTo (Horse4GUI.gameObject, iTween.Hash ("x", 1.07f, "y", Horse4GUIPos.y, "time", 0.5, "delay", 0.3, "easetype", "easeOutQuint"));
						iTween.MoveTo (Horse5GUI.gameObject, iTween.Hash ("x", 1.07f, "y", Horse5GUIPos.y, "time", 0.5, "delay", 0.3, "easetype", "easeOutQuint"));
						iTween.MoveTo (Horse1GUI.gameObject, iTween.Hash ("x", Horse1GUIPos.x, "y", Horse1GUIPos.y, "time", 0.5, "delay", 1.5, "easetype", "easeOutQuint"));
						
						horse1.transform.position = horseStartPos;
						iTween.MoveTo (horse2, iTween.Hash ("x", 61, "y", -2.2, "z", -35, "time", 3));
						iTween.MoveTo (horse1, iTween.Hash ("x", 61, "y", -2.2, "z", -15, "time", 2));
						animatHorse2.SetBool ("run", true);
						animatHorse1.SetBool ("run", true);
						Invoke ("makeRunFalse", 0.1f);
						// Back at horse 1 there is no earlier horse, so previous is dimmed.
						iTween.FadeTo (previous.gameObject, iTween.Hash ("alpha", 0.1, "time", 4, "delay", 0.1, "easetype", "easeOutQuint"));
						
						
						for(int i=0;i<=5;i++)
						{
							if(i==0)
							{
								iTween.MoveTo(CharCost[0].gameObject, iTween.Hash("x", .73, "time", 0.5, "delay", 1, "easetype", "easeOutQuint"));
								
							}
							else
							{
								iTween.MoveTo(CharCost[i].gameObject, iTween.Hash("x", 1.5, "time", 0.5, "delay", 0.5, "easetype", "easeOutQuint"));
								
							}
							
						}
						// Play is always enabled for horse 1 because it has no lock key.
						Selectionplay.color=new Vector4(.5f,.5f,.5f,.5f);
					}
				}
			}
			// Play is refused while the button's alpha is 0.2 or less, meaning the current horse
			// is locked.
			if (Selectionplay.GetScreenRect().Contains(position)) {
				if(Selectionplay.color.a>0.2f)
				{
					// Maps horseIndex N to the name "PlayerN" in characterSelTween.charSelected.
					if (horseIndex == 1) {
						characterSelTween.charSelected = "Player1";
						print ("Player 1 Selected");
					}
					if (horseIndex == 2) {
						characterSelTween.charSelected = "Player2";
					}
					if (horseIndex == 3) {
						characterSelTween.charSelected = "Player3";
					}
					if (horseIndex == 4) {
						characterSelTween.charSelected = "Player4";
					}
					if (horseIndex == 5) {
						characterSelTween.charSelected = "Player5";
					}
					if (horseIndex == 6) {
						characterSelTween.charSelected = "Player6";
					}
					// Set before the load so the value is in place when LoadingScene starts.
					Loading.levelName = "Game";
					Application.LoadLevel ("LoadingScene");
				}
			}
			// The store can also be opened from the selection screen, but its home button goes to
			// the main menu, not back here.
			if (SelectionStore.GetScreenRect().Contains(position)) {
				selectHorseOUT();
				storeTweenIN();
			}
				// Every return to the main menu also bumps showedtimes.
				if (SelectionHome.GetScreenRect().Contains(position)) {
				showedtimes++;
				selectHorseOUT ();
				menuTweenIN ();
			}
			if (StoreHome.GetScreenRect().Contains(position)) {
				showedtimes++;
				storeTweenOUT();
				menuTweenIN();

				print ("SettingsHome");
			}
			// Starts a purchase. The result arrives through purchaseSucceededEvent or
			// purchaseFailedEvent.
			if (BuyNoAds.GetScreenRect().Contains(position)) {
				GoogleIAB.purchaseProduct( "com.daldalor.runhorserun.noads", "payload that gets stored and returned" );
				print ("BuyNoAds");
			}
			if (BuyHorses.GetScreenRect().Contains(position)) {
				GoogleIAB.purchaseProduct( "com.daldalor.runhorserun.unlockallhorses", "payload that gets stored and returned" );
				print ("BuyHorses");
			}
			if (SettingsHome.GetScreenRect().Contains(position)) {
				showedtimes++;
				SettingsTweenOUT ();
				menuTweenIN ();
				
				print ("SettingsHome");
			}
			// Coin purchase of horse 2. It needs a tap on its tag, at least 10000 coins and the
			// tag still active, since an inactive tag means the horse is owned. Tags of other
			// horses sit off-screen at x 1.5. Example: with 12500 coins the total becomes 2500,
			// Char2Unlocked becomes "true", the label updates, the tag hides and play is enabled.
			if (CharCost [1].GetScreenRect ().Contains (position)&&PlayerPrefs.GetInt(GameEnums.totalCoinsNSR)>=10000&&CharCost [1].gameObject.activeInHierarchy) {
				
				// The new total is written before the label reads it back.
				PlayerPrefs.SetInt(GameEnums.totalCoinsNSR, PlayerPrefs.GetInt(GameEnums.totalCoinsNSR) - 10000);
				PlayerPrefs.SetString(GameEnums.Char2Unlocked, "true");
				CoinsText_HS.text=PlayerPrefs.GetInt(GameEnums.totalCoinsNSR).ToString();
				CharCost[1].gameObject.SetActive(false);
				Selectionplay.color=new Vector4(.5f,.5f,.5f,.5f);
				print ("Char 2 Purchased and Unlocked");
			}
			// Same pattern for horse 3 at 25000 coins. Horses 4, 5 and 6 below cost 50000, 100000
			// and 200000.
			if (CharCost [2].GetScreenRect ().Contains (position)&&PlayerPrefs.GetInt(GameEnums.totalCoinsNSR)>=25000&&CharCost [2].gameObject.activeInHierarchy) {
				PlayerPrefs.SetInt(GameEnums.totalCoinsNSR, PlayerPrefs.GetInt(GameEnums.totalCoinsNSR) - 25000);
				PlayerPrefs.SetString(GameEnums.Char3Unlocked, "true");
				CoinsText_HS.text=PlayerPrefs.GetInt(GameEnums.totalCoinsNSR).ToString();
				CharCost[2].gameObject.SetActive(false);
				Selectionplay.color=new Vector4(.5f,.5f,.5f,.5f);
				print ("Char 3 Purchased and Unlocked");
			}
			if (CharCost [3].GetScreenRect ().Contains (position)&&PlayerPrefs.GetInt(GameEnums.totalCoinsNSR)>=50000 &&CharCost [3].gameObject.activeInHierarchy) {
				PlayerPrefs.SetInt(GameEnums.totalCoinsNSR, PlayerPrefs.GetInt(GameEnums.totalCoinsNSR) - 50000);
				PlayerPrefs.SetString(GameEnums.Char4Unlocked, "true");
				CoinsText_HS.text=PlayerPrefs.GetInt(GameEnums.totalCoinsNSR).ToString();
				CharCost[3].gameObject.SetActive(false);
				Selectionplay.color=new Vector4(.5f,.5f,.5f,.5f);
				print ("Char 4 Purchased and Unlocked");
			}
			if (CharCost [4].GetScreenRect ().Contains (position)&&PlayerPrefs.GetInt(GameEnums.totalCoinsNSR)>=100000&&CharCost [4].gameObject.activeInHierarchy) {
				PlayerPrefs.SetInt(GameEnums.totalCoinsNSR, PlayerPrefs.GetInt(GameEnums.totalCoinsNSR) - 100000);
				PlayerPrefs.SetString(GameEnums.Char5Unlocked, "true");
				CoinsText_HS.text=PlayerPrefs.GetInt(GameEnums.totalCoinsNSR).ToString();
				CharCost[4].gameObject.SetActive(false);
				Selectionplay.color=new Vector4(.5f,.5f,.5f,.5f);
				print ("Char 5 Purchased and Unlocked");
			}
			if (CharCost [5].GetScreenRect ().Contains (position)&&PlayerPrefs.GetInt(GameEnums.totalCoinsNSR)>=200000&&CharCost [5].gameObject.activeInHierarchy) {
				PlayerPrefs.SetInt(GameEnums.totalCoinsNSR, PlayerPrefs.GetInt(GameEnums.totalCoinsNSR) - 200000);
				PlayerPrefs.SetString(GameEnums.Char6Unlocked, "true");
				CoinsText_HS.text=PlayerPrefs.GetInt(GameEnums.totalCoinsNSR).ToString();
				CharCost[5].gameObject.SetActive(false);
				Selectionplay.color=new Vector4(.5f,.5f,.5f,.5f);
				print ("Char 6 Purchased and Unlocked");
			}
			
			
			// Every pressed button goes back to scale 0 on any release, whether or not the release
			// landed on it.
			iTween.ScaleTo (Menuplay.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.1, "delay", 0, "easetype", "easeOutQuint"));
			iTween.ScaleTo (leaderboards.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.1, "delay", 0, "easetype", "easeOutQuint"));
			iTween.ScaleTo (MenuSetting.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.1, "delay", 0, "easetype", "easeOutQuint"));
			iTween.ScaleTo (MenuStore.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.1, "delay", 0, "easetype", "easeOutQuint"));
			iTween.ScaleTo (next.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.1, "delay", 0, "easetype", "easeOutQuint"));
			iTween.ScaleTo (previous.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.1, "delay", 0, "easetype", "easeOutQuint"));
			iTween.ScaleTo (Selectionplay.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.1, "delay", 0, "easetype", "easeOutQuint"));
			iTween.ScaleTo (SelectionStore.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.1, "delay", 0, "easetype", "easeOutQuint"));
			iTween.ScaleTo (SelectionHome.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.1, "delay", 0, "easetype", "easeOutQuint"));
			iTween.ScaleTo (BuyNoAds.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.1, "delay", 0, "easetype", "easeOutQuint"));
			iTween.ScaleTo (BuyHorses.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.1, "delay", 0, "easetype", "easeOutQuint"));
			iTween.ScaleTo (SettingsHome.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.1, "delay", 0, "easetype", "easeOutQuint"));
			iTween.ScaleTo (acchivements.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.1, "delay", 0, "easetype", "easeOutQuint"));
			iTween.ScaleTo (StoreHome.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.1, "delay", 0, "easetype", "easeOutQuint"));
			
		}
	}
	/// <summary>
	/// Clears the run bool on all six animators, ending the pulse started by a next/previous step.
	/// </summary>
	void makeRunFalse ()
	{
		animatHorse1.SetBool ("run", false);
		animatHorse2.SetBool ("run", false);
		animatHorse3.SetBool ("run", false);
		animatHorse4.SetBool ("run", false);
		animatHorse5.SetBool ("run", false);
		animatHorse6.SetBool ("run", false);
	}

	void OnGUI ()
	{
		
	}
	
	
	
	
	
	#region for button calculation for x&Y direction
	
	/// <summary>
	/// Scratch results shared by the methods below. buttoncalculations fills them, and Start reads
	/// ydashval and zval right after each call.
	/// </summary>
	private float xval;
	private float xdashval;
	private float ydashval;
	private float zval;

	/// <summary>
	/// Aspect ratio of the editor inset, width / height.
	/// </summary>
	void xfun(float buttonwidth,float buttonheight)
	{
		xval = buttonwidth / buttonheight;
	}

	/// <summary>
	/// Button width scaled from pageres to minscreen.
	/// </summary>
	void xdashfun(float buttonwidth,float pageres,float minscreen)
	{
		xdashval = buttonwidth * minscreen/pageres;	
	}
	/// <summary>
	/// minscreen / xdashval works out to pageres / buttonwidth, so minscreen cancels.
	/// </summary>
	void ydashfun(float minscreen, float xdashval)
	{
		ydashval = minscreen / xdashval;	

	}
	/// <summary>
	/// xval * ydashval works out to pageres / buttonheight.
	/// </summary>
	void zfun()
	{
		zval = xval * ydashval;
	}
	/// <summary>
	/// Start divides Screen.width by the two results, which gives width = Screen.width * w /
	/// pageres and height = Screen.width * h / pageres. Example: a 256x128 inset with pageres 1280
	/// and minscreen 480 gives xval 2, xdashval 96, ydashval 5 and zval 10, so on a 1920-wide
	/// screen the inset becomes 384 by 192. A zero width makes ydashval infinite and zval NaN. It
	/// reads the current inset, so a second call would rescale an already scaled size.
	/// </summary>
	void buttoncalculations(float buttonwidth, float buttonheight,float pageres,float minscreen)
	{
		xfun(buttonwidth,buttonheight);
		xdashfun(buttonwidth,pageres,minscreen);
		ydashfun(minscreen,xdashval);
		zfun();
	}
		#endregion

		#region IAB
	/// <summary>
	/// Applies a completed purchase. No-ads sets NoAdsDone and hides its button. Unlock-all sets
	/// Char2..Char7Unlocked to "true" and hides its button. checkLocks then re-applies both flags.
	/// The coin tags are not touched here; LocksCheck hides them on the next Start.
	/// </summary>
	private void purchaseSucceededEvent(GooglePurchase purchase)
	{
		if (purchase.productId == "com.daldalor.runhorserun.noads") {
			PlayerPrefs.SetString (GameEnums.NoAdsDone, "true");
			BuyNoAds.gameObject.SetActive (false);
		}
		if (purchase.productId == "com.daldalor.runhorserun.unlockallhorses") {
			PlayerPrefs.SetString (GameEnums.Char2Unlocked, "true");
			PlayerPrefs.SetString (GameEnums.Char3Unlocked, "true");
			PlayerPrefs.SetString (GameEnums.Char4Unlocked, "true");
			PlayerPrefs.SetString (GameEnums.Char5Unlocked, "true");
			PlayerPrefs.SetString (GameEnums.Char6Unlocked, "true");
			PlayerPrefs.SetString (GameEnums.Char7Unlocked, "true");
			BuyHorses.gameObject.SetActive (false);
		}
		checkLocks ();
	}
	/// <summary>
	/// Re-queries ownership after a failed purchase, so anything the account owns is still applied
	/// through queryInventorySucceededEvent.
	/// </summary>
	private void purchaseFailedEvent(string error)
	{
		string[] skus = new string[]{ "com.daldalor.runhorserun.noads", "com.daldalor.runhorserun.unlockallhorses"};
		GoogleIAB.queryInventory( skus );
	}

	/// <summary>
	/// A failed query does nothing, and the stored flags stay as they are.
	/// </summary>
	private void queryInventoryFailedEvent( string error )
	{
	}


	/// <summary>
	/// Logs the counts and contents, then sets a flag for each owned product, which restores
	/// purchases when PlayerPrefs are empty. Only the unlock-all case hides its button directly;
	/// checkLocks handles the no-ads button.
	/// </summary>
	private void queryInventorySucceededEvent( List<GooglePurchase> purchases, List<GoogleSkuInfo> skus )
	{
		Debug.Log( string.Format( "queryInventorySucceededEvent. total purchases: {0}, total skus: {1}", purchases.Count, skus.Count ) );
		Prime31.Utils.logObject( purchases );
		Prime31.Utils.logObject( skus );
		
		
		// Each purchase record is matched by product id, and records with other ids are skipped.
		foreach (GooglePurchase purchase in purchases) {
			
			if (purchase.productId == "com.daldalor.runhorserun.noads") {
				PlayerPrefs.SetString (GameEnums.NoAdsDone, "true");
			}
			if (purchase.productId == "com.daldalor.runhorserun.unlockallhorses") {
				PlayerPrefs.SetString (GameEnums.Char2Unlocked, "true");
				PlayerPrefs.SetString (GameEnums.Char3Unlocked, "true");
				PlayerPrefs.SetString (GameEnums.Char4Unlocked, "true");
				PlayerPrefs.SetString (GameEnums.Char5Unlocked, "true");
				PlayerPrefs.SetString (GameEnums.Char6Unlocked, "true");
				PlayerPrefs.SetString (GameEnums.Char7Unlocked, "true");
				BuyHorses.gameObject.SetActive (false);
			}
		}
		
		
		checkLocks ();
		
	}
	/// <summary>
	/// Hides store buttons for products already applied. No-ads hides when NoAdsDone is "true".
	/// Unlock-all hides only when all of Char2..Char7Unlocked are "true".
	/// </summary>
	void checkLocks()
	{
		// Returns early if the buttons have not been looked up yet, as in the first two calls from
		// Start.
		if (BuyNoAds == null || BuyHorses == null) {
			return;
		}

		if(PlayerPrefs.GetString(GameEnums.NoAdsDone)=="true")
		{
			BuyNoAds.gameObject.SetActive(false);
			
		}
		
		if(PlayerPrefs.GetString(GameEnums.Char2Unlocked)=="true"&&PlayerPrefs.GetString(GameEnums.Char3Unlocked)=="true"&&PlayerPrefs.GetString(GameEnums.Char4Unlocked)=="true"&&PlayerPrefs.GetString(GameEnums.Char5Unlocked)=="true"&&PlayerPrefs.GetString(GameEnums.Char6Unlocked)=="true"&&PlayerPrefs.GetString(GameEnums.Char7Unlocked)=="true")
		{
			BuyHorses.gameObject.SetActive(false);
			
		}
	}

#endregion
}
