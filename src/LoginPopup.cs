/// <summary>
/// The login popup, with where it was opened from.
/// </summary>
public class LoginPopup : MenuBase
{
	public string from;

	public void Show (string from)
	{
		this.from = from;
		Show ((System.Action)null);
	}
}
