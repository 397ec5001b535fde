// Stand-in for Google Mobile Ads (GoogleMobileAds.Api), an ad service: a plain stand-in with no
// network. A load answers at once: loaded for an ad unit id, failed for an empty one, as a real
// request would; a loaded ad is shown once.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public enum Gender { Male }

	public class AdFailedToLoadEventArgs : EventArgs {}

	public class AdRequest
	{
		public class Builder
		{
			public Builder AddTestDevice (string deviceId) { return this; }
			public Builder AddKeyword (string keyword) { return this; }
			public Builder SetGender (Gender gender) { return this; }
			public Builder SetBirthday (DateTime birthday) { return this; }
			public Builder TagForChildDirectedTreatment (bool tag) { return this; }
			public Builder AddExtra (string key, string value) { return this; }
			public AdRequest Build () { return new AdRequest (); }
		}
	}

	public class InterstitialAd
	{
		readonly string adUnitId;
		bool loaded;
		public event EventHandler<EventArgs> OnAdLoaded;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

		public InterstitialAd (string adUnitId)
		{
			this.adUnitId = adUnitId;
		}

		public void LoadAd (AdRequest request)
		{
			loaded = !string.IsNullOrEmpty (adUnitId);
			Engine.Log ("ad load " + adUnitId + (loaded ? ": loaded" : ": failed"));
			if (loaded)
				OnAdLoaded (this, EventArgs.Empty);
			else
				OnAdFailedToLoad (this, new AdFailedToLoadEventArgs ());
		}

		public bool IsLoaded () { return loaded; }

		public void Destroy () { loaded = false; }

		public void Show ()
		{
			if (loaded)
				Engine.Log ("ad show " + adUnitId);
			loaded = false;
		}
	}
}
