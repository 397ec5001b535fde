/*
 * Drives the start-up path, the main menu, the result panel, the scene loader, the interstitial ad
 * manager and GameManager2, and judges them by the engine log, PlayerPrefs, the loaded level and
 * values read back from components. Device answers are planted in AndroidJavaObject.device before
 * the component that reads them is added, and the platform is switched where a test needs Android
 * or iPhone behaviour.
 */
using System;
using UnityEngine;
using App.Text;
using Xunit;
using static GameConstants;

public class MenuTests : World
{
	[Fact]
	public void Start_plays_menu_music_loads_an_interstitial_and_the_package_check_quits ()
	{
		Program.Main ();
		// The log must hold exactly these four lines in this order. The ad load names an empty
		// unit and fails, and the package check quits because the device reports no package of the
		// game's.
		Assert.Equal (new [] { "play " + StringTable.MenuMusic (), "push init " + StringTable.OneSignalAppId (), "ad load : failed", "quit" }, Engine.log);
		Assert.Equal (GameState.STATE.RUNNING, GameState.current);
		Assert.False (UnityEngine.Object.FindObjectOfType<InterstitialAdManager> ().isLoadingInterAd);
	}

	[Fact]
	public void New_game_wipes_progress_and_loads_the_first_level ()
	{
		SaveData.SetCurrentLevel (5);
		SaveData.AddScore (10);
		// A new game started from level 5 with score 10 resets the score to 0, saves double jump
		// on and the MODERN definition, and loads SaveData.FirstLevel.
		Menu ().OnNewGameClick ();
		Assert.Equal (0, SaveData.GetScore ());
		Assert.Equal (1, PlayerPrefs.GetInt (StringTable.DoubleJumpKey ()));
		Assert.Equal ((int)eDefinition.MODERN, PlayerPrefs.GetInt (StringTable.DefinitionKey ()));
		Assert.True (Logged ("load level " + SaveData.FirstLevel));
	}

	[Fact]
	public void Continue_keeps_the_level_and_picks_the_mode_by_build_and_review_date ()
	{
		SaveData.SetCurrentLevel (5);
		MainMenu menu = Menu ();
		menu.buildMode = BuildMode.CLASSIC;
		menu.isHideClassicMode = false;
		// A CLASSIC build with classic mode shown continues into PrepareScene and keeps level 5.
		menu.OnContinueClick ();
		Assert.Equal (StringTable.PrepareScene (), Application.loadedLevelName);
		Assert.Equal (5, SaveData.GetCurrentLevel ());
		menu.buildMode = BuildMode.GLOBAL;
		// A GLOBAL build saves the CLASSIC definition; with reviewMonth 1000, it saves MODERN
		// instead.
		menu.OnContinueClick ();
		Assert.Equal ((int)eDefinition.CLASSIC, PlayerPrefs.GetInt (StringTable.DefinitionKey ()));
		menu.reviewMonth = 1000;
		menu.OnContinueClick ();
		Assert.Equal ((int)eDefinition.MODERN, PlayerPrefs.GetInt (StringTable.DefinitionKey ()));
		Assert.True (Logged ("load level " + SaveData.FirstLevel));
	}

	[Fact]
	public void Toggles_follow_the_saved_settings_and_silence_what_is_off ()
	{
		PlayerPrefs.SetInt (StringTable.MusicKey (), 0);
		MainMenu menu = Menu ();
		// One frame lets the menu read the saved music setting of 0: the music toggle shows off
		// and no menu music plays.
		Engine.Step (0.02f);
		Assert.Equal (StringTable.MusicOff (), menu.toggleMusic.spriteName);
		Assert.False (Logged ("play " + StringTable.MenuMusic ()));
		menu.OnToogleMusicClick ();
		Assert.Equal (StringTable.MusicOn (), menu.toggleMusic.spriteName);
		Assert.True (Logged ("play " + StringTable.MenuMusic ()));
		// Switching sound off silences effects, so a button click afterwards adds nothing to the
		// log.
		menu.OnToogleSoundClick ();
		Assert.Equal (StringTable.SoundOff (), menu.toggleSound.spriteName);
		Engine.log.Clear ();
		SoundManager.Instance ().PlayEffect (StringTable.ButtonClick ());
		Assert.Empty (Engine.log);
	}

	[Fact]
	public void Rate_opens_the_store_and_share_and_social_buttons_only_click ()
	{
		MainMenu menu = Add<MainMenu> ();
		menu.OnRateClick ();
		menu.OnShareClick ();
		menu.OnFacebookClick ();
		menu.OnGooglePlusClick ();
		menu.OnTweeterClick ();
		string click = "play " + StringTable.ButtonClick ();
		// Every button plays a click first, and only Rate also opens RateUrl, which gives six
		// lines in this order.
		Assert.Equal (new [] { click, "open " + StringTable.RateUrl (), click, click, click, click }, Engine.log);
	}

	[Fact]
	public void Classic_mode_opens_only_after_the_review_date ()
	{
		DateTime today = DateTime.Today;
		// The date passed in as today does not open classic mode; the day before it does.
		Assert.False (MainMenu.IsEnableClassicMode (today.Day, today.Month, today.Year));
		Assert.True (MainMenu.IsEnableClassicMode (today.Day - 1, today.Month, today.Year));
	}

	[Fact]
	public void Result_screen_shows_saved_stats_and_replays_or_goes_home ()
	{
		SaveData.SetCurrentLevel (6);
		SaveData.AddScore (700);
		SaveData.AddNumCoin (12);
		ResultPanel panel = Add<ResultPanel> ();
		panel.marioLife = Add<tk2dTextMesh> ();
		panel.score = Add<tk2dTextMesh> ();
		panel.coin = Add<tk2dTextMesh> ();
		panel.worldInfoAbove = Add<tk2dTextMesh> ();
		Engine.Step (0.02f);
		// Lives show 3, score and coins show the saved 700 and 12, and the line above the world
		// shows 2 for saved level 6; the best score becomes 700.
		Assert.Equal (new [] { "3", "700", "12", "2" }, new [] { panel.marioLife.text, panel.score.text, panel.coin.text, panel.worldInfoAbove.text });
		Assert.Equal (700, PlayerPrefs.GetInt (StringTable.BestScoreKey ()));
		// Replay clears the score and loads level 6 by number, hence "load level 6"; Home loads
		// StartScene by name.
		panel.OnReplayClick ();
		Assert.Equal (0, SaveData.GetScore ());
		Assert.True (Logged ("load level 6"));
		panel.OnHomeClick ();
		Assert.Equal (StringTable.StartScene (), Application.loadedLevelName);
	}

	[Fact]
	public void Scene_loader_loads_the_saved_level_after_five_seconds ()
	{
		SaveData.SetCurrentLevel (3);
		Add<SceneLoader> ();
		// Nothing has loaded at 4.9 s; by 5.1 s level 3 has loaded.
		Frames (4.9f);
		Assert.False (Logged ("load level 3"));
		Frames (0.2f);
		Assert.True (Logged ("load level 3"));
	}

	static InterstitialAdManager Ads (string unit, string noVideoUnit, int apiLevel)
	{
		// The API level is planted before the manager is added, and Init runs before the first
		// load.
		AndroidJavaObject.device [StringTable.SdkInt ()] = apiLevel;
		InterstitialAdManager ads = Add<InterstitialAdManager> ();
		ads.androidIntertitalId = unit;
		ads.androidIntertitalIdNoVideo = noVideoUnit;
		ads.Init ();
		ads.LoadInterAd ();
		return ads;
	}

	[Fact]
	public void Interstitial_unit_is_chosen_by_api_level_then_loaded_and_shown ()
	{
		Ads ("video13", "still13", 13);
		// At API level 13 the no-video unit is loaded when one is set, and the video unit when
		// that one is empty; at 14 the video unit is chosen even though a no-video one is set.
		Ads ("video", string.Empty, 13);
		InterstitialAdManager ads = Ads ("video14", "still14", 14);
		Assert.Equal (new [] { "ad load still13: loaded", "ad load video: loaded", "ad load video14: loaded" }, Engine.log);
		Assert.True (ads.IsInterAdAvailable ());
		// Showing logs the unit and uses up the loaded ad, so none is available afterwards.
		ads.ShowIntertial ();
		Assert.True (Logged ("ad show video14"));
		Assert.False (ads.IsInterAdAvailable ());
		ads.iosIntertitalId = "ios";
		// On iPhone the iOS unit is loaded instead.
		Application.platform = RuntimePlatform.IPhonePlayer;
		ads.LoadInterAd ();
		Assert.True (Logged ("ad load ios: loaded"));
	}

	[Fact]
	public void Failed_interstitial_load_clears_the_loading_flag ()
	{
		// Empty units at API level 20 fail to load, and the loading flag is false afterwards.
		Assert.False (Ads (string.Empty, string.Empty, 20).isLoadingInterAd);
	}

	static bool LargeScreen (int pixelsX, int pixelsY, float dpi)
	{
		// Plants the screen's two pixel sizes and the same dpi for both axes, then reads
		// largeScreenSize from a new GameManager2.
		AndroidJavaObject.device [StringTable.꾧뀑 ()] = pixelsX;
		AndroidJavaObject.device [StringTable.꾧꿜 ()] = pixelsY;
		AndroidJavaObject.device [StringTable.꾧뀗 ()] = dpi;
		AndroidJavaObject.device [StringTable.꾧꿋 ()] = dpi;
		return Add<GameManager2> ().largeScreenSize;
	}

	[Fact]
	public void GameManager2_is_made_once_and_measures_the_screen_on_android ()
	{
		Assert.Same (GameManager2.Instance, GameManager2.Instance);
		// The screen is measured on Android, so the platform is switched first: 1080 by 1920 at
		// 440 dpi counts as large, and 480 by 800 at 240 dpi does not.
		Application.platform = RuntimePlatform.Android;
		Assert.True (LargeScreen (1080, 1920, 440));
		Assert.False (LargeScreen (480, 800, 240));
	}
}
