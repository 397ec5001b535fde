/// <summary>
/// The fail popup, with the action its button takes.
/// </summary>
public class FailPopup : MenuBase
{
	public int action;

	public void Show (int action)
	{
		this.action = action;
		Show (null);
	}
}
