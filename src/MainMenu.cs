/*
 * Runs the start menu: Start sets up music, notifications, ads, config loading and a package
 * check, and shows the sound settings on the toggles. New Game and Continue both reset saved data,
 * differing only in the flag passed, then share ExecuteAfterDisplayPopup. That method picks the
 * game definition from the build mode and a day-count check, then opens the first level or another
 * scene.
 */
using UnityEngine;
using System.Collections.Generic;
using App.Text;

public class MainMenu : MenuBase
{
	public UISprite toggleMusic;
	public UISprite toggleSound;
	public GameConstants.BuildMode buildMode;
	public int reviewDay;
	public int reviewMonth;
	public bool includeModern = true;
	public bool isHideClassicMode = true;
	/// <summary>
	/// Private, so this year for the classic-mode check is set only here, not in the inspector.
	/// </summary>
	private int reviewYear = 2016;

	public bool enableDoubleJump = true;
	public bool enableAnalytic = true;
	public bool enableLoadConfig = true;
	public string domainName;

	void Start ()
	{
		SoundManager.Instance().PlayMusic (StringTable.MenuMusic());
		// Writes the inspector value to PlayerPrefs on every menu start, overwriting any earlier
		// value.
		PlayerPrefs.SetString (StringTable.GameDomainKey(), domainName);
		OneSignal.Init(StringTable.OneSignalAppId(), StringTable.OneSignalProjectNumber(), HandleNotification);
		
        OneSignal.EnableInAppAlertNotification(true);
		
		AudioListener.pause = false;
		GameConstants.GameState.Set(GameConstants.GameState.STATE.RUNNING);
		toggleMusic.spriteName = SoundManager.IsMusicEnable()?StringTable.MusicOn():StringTable.MusicOff();
		toggleSound.spriteName = SoundManager.IsSoundEnable()?StringTable.SoundOn():StringTable.SoundOff();
		GameManager2.Instance.enableAnalytic = enableAnalytic;
		AdManager.Instance ().Init(3, true, true, false);
		LoadConfigFromInternetIfPossible (() => {
		});
		CheckPackageForceUpdate();
	}
	
	public void CheckPackageForceUpdate()
	{
		// Asks the current Android activity for its package name and quits when it differs from
		// the expected one.
		AndroidJavaClass jc = new AndroidJavaClass (StringTable.UnityPlayerClass());
		AndroidJavaObject jo = jc.GetStatic <AndroidJavaObject> (StringTable.CurrentActivity());
		string packageNameCurrent = jo.Call <string> (StringTable.GetPackageNameMethod());
		if (packageNameCurrent != StringTable.PackageName()) {
			Application.Quit ();
		}
	}
	
	private static void HandleNotification(string message, Dictionary<string, object> additionalData, bool isActive)
	{
	}
	
	public void OnNewGameClick()
	{
		SoundManager.Instance ().PlayEffect (StringTable.ButtonClick());
		// Full reset; Continue calls the same reset with false instead of true.
		SaveData.Reset (GameConstants.eResetType.ALL, true);
		GameManager.ShowCheckPopup ();
		ExecuteAfterDisplayPopup ();
	}
	
	private void ShowWarningVideo()
	{
		Application.LoadLevel (SaveData.GetCurrentLevel ());
	}
	
	private void ExecuteAfterDisplayPopup()
	{
		// Runs before the branches, so the double-jump setting is written in every build mode.
		SaveData.Reset (GameConstants.eResetType.Extra_Config, enableDoubleJump);
		// GLOBAL with modern gets MODERN when classic is hidden or not yet enabled. GLOBAL without
		// modern always gets CLASSIC. Other non-MODERN modes either start MODERN or, with classic
		// shown and enabled, load a separate scene without setting a definition.
		if (buildMode == GameConstants.BuildMode.GLOBAL) {
			if (includeModern) {
				if (isHideClassicMode || !IsEnableClassicMode(reviewDay, reviewMonth, reviewYear)) {
					SaveData.SetDefinition(GameConstants.eDefinition.MODERN);
				} else {
					SaveData.SetDefinition(GameConstants.eDefinition.CLASSIC);
				}
			} else {
				SaveData.SetDefinition(GameConstants.eDefinition.CLASSIC);
			}
			GameManager.SelectFirstLevel();
		} else if (buildMode == GameConstants.BuildMode.MODERN) {
			SaveData.SetDefinition(GameConstants.eDefinition.MODERN);
			GameManager.SelectFirstLevel();
		} else if (isHideClassicMode || !IsEnableClassicMode(reviewDay, reviewMonth, reviewYear)) {
			SaveData.SetDefinition(GameConstants.eDefinition.MODERN);
			GameManager.SelectFirstLevel();
		} else {
			Application.LoadLevel (StringTable.PrepareScene());
		}
	}
	
	public static bool IsEnableClassicMode(int day, int month, int thisYear)
	{
		System.DateTime today = System.DateTime.Today;
		// Months count as 30 days and years as 365, so within one year day 31 of month 1 and day 1
		// of month 2 both give 61.
		float dayNumberCurrent = today.Day + today.Month * 30 + (today.Year - 2016) * 365;
		float dayNumberCompare = day + month * 30 + (thisYear - 2016) * 365;
		// Strictly later only; an equal day count returns false.
		if (dayNumberCurrent > dayNumberCompare) {
			return true;
		}
		return false;
	}
	
	public void OnContinueClick()
	{
		SoundManager.Instance ().PlayEffect (StringTable.ButtonClick());
		SaveData.Reset (GameConstants.eResetType.ALL, false);
		ExecuteAfterDisplayPopup ();
	}
	
	public void OnRateClick()
	{
		SoundManager.Instance ().PlayEffect (StringTable.ButtonClick());
		Application.OpenURL (StringTable.RateUrl());
	}
	
	public void OnShareClick()
	{
		SoundManager.Instance ().PlayEffect (StringTable.ButtonClick());
	}
	
	public void OnFacebookClick()
	{
		SoundManager.Instance ().PlayEffect (StringTable.ButtonClick());
	}
	
	public void OnGooglePlusClick()
	{
		SoundManager.Instance ().PlayEffect (StringTable.ButtonClick());
	}
	
	public void OnTweeterClick()
	{
		SoundManager.Instance ().PlayEffect (StringTable.ButtonClick());
	}
	
	public void OnToogleSoundClick ()
	{
		SoundManager.Instance ().PlayEffect (StringTable.ButtonClick());
		SoundManager.ToggleSound();
		// The sprite is read back after toggling, so it shows the new state.
		toggleSound.spriteName = SoundManager.IsSoundEnable () ? StringTable.SoundOn() : StringTable.SoundOff();
	}
	
	public void OnToogleMusicClick ()
	{
		SoundManager.Instance ().PlayEffect (StringTable.ButtonClick());
		SoundManager.ToggleMusic();
		toggleMusic.spriteName = SoundManager.IsMusicEnable () ? StringTable.MusicOn() : StringTable.MusicOff();
	}
	
	public void OnMoreClick()
	{
	}
	
	void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			SoundManager.Instance ().PlayEffect (StringTable.ButtonClick());
			GameConstants.BackButton.Press();
		}
	}
}
