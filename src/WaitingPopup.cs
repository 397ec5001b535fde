/// <summary>
/// The waiting popup.
/// </summary>
public class WaitingPopup : MenuBase
{
}
