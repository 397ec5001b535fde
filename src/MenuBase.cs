using System;
using UnityEngine;
using App.Common;
using App.Text;

/// <summary>
/// A menu or popup. A popup is shown with Show; a button records its choice with SetState
/// inside SubcribeResult, which closes the popup and reports the choice to the kept callback.
/// </summary>
public class MenuBase : MonoBehaviour
{
	private Action<GameConstants.EmotionState> onResult;
	private GameConstants.EmotionState state;

	public void SetCallback (Action<GameConstants.EmotionState> callback)
	{
		onResult = callback;
	}

	public void Show (Action onShown)
	{
		gameObject.SetActive (true);
		if (onShown != null) {
			onShown ();
		}
	}

	public void SetState (GameConstants.EmotionState choice)
	{
		state = choice;
	}

	public void SubcribeResult (Action buttonAction)
	{
		buttonAction ();
		gameObject.SetActive (false);
		if (onResult != null) {
			onResult (state);
		}
	}

	/// <summary>
	/// Online, the config is first read from the domain kept in PlayerPrefs; offline the callback
	/// runs at once.
	/// </summary>
	public void LoadConfigFromInternetIfPossible (Action onLoaded)
	{
		if (GameUtils.IsInternetReachable) {
			using (System.Net.Http.HttpClient client = new System.Net.Http.HttpClient ()) {
				PlayerPrefs.SetString (StringTable.ConfigKey (), client.GetStringAsync (PlayerPrefs.GetString (StringTable.GameDomainKey ())).Result);
			}
		}
		onLoaded ();
	}
}
