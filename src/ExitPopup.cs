/// <summary>
/// The exit popup: yes is the default choice, the one that quits.
/// </summary>
public class ExitPopup : MenuBase
{
	public void OnYesClick ()
	{
		SubcribeResult (() => {
			SetState (GameConstants.EmotionState.SUCCEED);
		});
	}

	public void OnNoClick ()
	{
		SubcribeResult (() => {
			SetState (GameConstants.EmotionState.CANCEL);
		});
	}
}
