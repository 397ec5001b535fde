using UnityEngine;

/// <summary>
/// What the game asks of an interstitial ad network.
/// </summary>
public abstract class AdManagerBase : MonoBehaviour
{
	public int apiLevel;
	public bool isLoadingInterAd;

	public abstract void Init ();
	public abstract bool IsInterAdAvailable ();
	public abstract void ShowIntertial ();
	public abstract void LoadInterAd ();

	protected void OnInterAdLoaded ()
	{
		isLoadingInterAd = false;
	}

	protected void OnInterAdFailed ()
	{
		isLoadingInterAd = false;
	}
}
