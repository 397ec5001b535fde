/// <summary>
/// The message popup: a message, and one button that reports the choice.
/// </summary>
public class MessagePopup : MenuBase
{
	public UILabel content;

	/// <summary>
	/// The fade from one alpha to the other is the renderer's; the title is not shown.
	/// </summary>
	public void SetContent (float fromAlpha, float toAlpha, string message, string title)
	{
		content.text = message;
	}

	/// <summary>
	/// The popup is shown only when it has a message.
	/// </summary>
	public bool CanShow ()
	{
		return !string.IsNullOrEmpty (content.text);
	}

	public void OnOkClick ()
	{
		SubcribeResult (() => {
			SetState (GameConstants.EmotionState.SUCCEED);
		});
	}
}
