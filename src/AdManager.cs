using UnityEngine;
using App.Text;

/// <summary>
/// Sets up the game's ads, and reads the device's API level.
/// </summary>
public class AdManager : MonoBehaviour
{
	private static AdManager instance;
	private AdManagerBase interstitial;

	public static AdManager Instance ()
	{
		if (instance == null) {
			instance = GameManager2.Instance.gameObject.AddComponent<AdManager> ();
		}
		return instance;
	}

	/// <summary>
	/// Only interstitials have a manager in this game, so only they are set up and loaded.
	/// </summary>
	public void Init (int interAdFrequency, bool enableInterAd, bool enableBanner, bool enableVideo)
	{
		interstitial = gameObject.AddComponent<InterstitialAdManager> ();
		interstitial.Init ();
		interstitial.LoadInterAd ();
	}

	public static int GetApiLevel ()
	{
		using (AndroidJavaClass version = new AndroidJavaClass (StringTable.BuildVersionClass ())) {
			return version.GetStatic<int> (StringTable.SdkInt ());
		}
	}
}
