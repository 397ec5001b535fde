using UnityEngine;
using System;
using GoogleMobileAds.Api;
using App.Text;

/// <summary>
/// Loads AdMob interstitials and chooses the no-video unit on older Android.
/// </summary>
public class InterstitialAdManager : AdManagerBase
{
	private InterstitialAd interstitial;
	public string androidIntertitalId;
	public string androidIntertitalIdNoVideo;
	public string iosIntertitalId;

	public override void Init ()
	{
		apiLevel = AdManager.GetApiLevel ();
	}

	/// <summary>
	/// LoadInterAd has to run before this is called, because interstitial stays null until then.
	/// </summary>
	public override bool IsInterAdAvailable ()
	{
		return interstitial.IsLoaded ();
	}

	public override void ShowIntertial ()
	{
		interstitial.Show ();
	}

	public override void LoadInterAd ()
	{
		// iOS has its own unit. Below API 14 the no-video unit is used, but only if one is set.
		int minVideoApiLevel = 14;
		string adUnitId = androidIntertitalId;
		if (Application.platform == RuntimePlatform.IPhonePlayer) {
			adUnitId = iosIntertitalId;
		} else if (apiLevel < minVideoApiLevel && !string.IsNullOrEmpty (androidIntertitalIdNoVideo)) {
			adUnitId = androidIntertitalIdNoVideo;
		}
		isLoadingInterAd = true;
		// Each load releases the last ad and creates a new ad and new handlers, so it should be called
		// once per ad.
		if (interstitial != null) {
			interstitial.Destroy ();
		}
		interstitial = new InterstitialAd (adUnitId);
		interstitial.OnAdLoaded += HandleAdLoaded;
		interstitial.OnAdFailedToLoad += HandleAdFailedToLoad;
		interstitial.LoadAd (CreateAdRequest ());
	}

	private AdRequest CreateAdRequest ()
	{
		return new AdRequest.Builder ()
			.AddTestDevice (StringTable.TestDevice1 ())
			.AddTestDevice (StringTable.TestDevice2 ())
			.AddKeyword (StringTable.AdKeyword ())
			.SetGender (Gender.Male)
			.SetBirthday (new DateTime (1985, 1, 1))
			.TagForChildDirectedTreatment (false)
			.AddExtra (StringTable.AdExtraKey (), StringTable.AdExtraValue ())
			.Build ();
	}

	public void HandleAdLoaded (object sender, EventArgs args)
	{
		OnInterAdLoaded ();
	}

	public void HandleAdFailedToLoad (object sender, AdFailedToLoadEventArgs args)
	{
		OnInterAdFailed ();
	}
}
