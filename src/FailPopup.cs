/// <summary>
/// The fail popup, with the action its button takes.
/// </summary>
public class FailPopup : MenuBase
{
	public int action;

	public void 꾻 (int action)
	{
		this.action = action;
		꾻 ((System.Action)null);
	}
}
