/*
 * Each button hands SubcribeResult a callback that sets its own EmotionState: login SUCCEED,
 * invite INVITE, no CANCEL, watch video VIDEO.
 */
using UnityEngine;

public class RewardDialog : MenuBase
{
	public UILabel content;
	public GameObject loginButton, inviteButton;

	/// <summary>
	/// Empty Start; the dialog acts only through its click handlers.
	/// </summary>
	void Start ()
	{
		
	}

	public void OnLoginClick()
	{
		SubcribeResult (() => {
			SetState (GameConstants.EmotionState.SUCCEED);
		});
	}

	public void OnInviteClick()
	{
		SubcribeResult (() => {
			SetState (GameConstants.EmotionState.INVITE);
		});
	}

	public void OnNoClick()
	{
		SubcribeResult (() => {
			SetState (GameConstants.EmotionState.CANCEL);
		});
	}

	public void OnWatchVideoClick() {
        SubcribeResult(() => {
            SetState(GameConstants.EmotionState.VIDEO);
        });
    }
}
