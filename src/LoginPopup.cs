/// <summary>
/// The login popup, with where it was opened from.
/// </summary>
public class LoginPopup : MenuBase
{
	public string from;

	public void 꾻 (string from)
	{
		this.from = from;
		꾻 ((System.Action)null);
	}
}
