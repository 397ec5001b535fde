/// <summary>
/// The store popup.
/// </summary>
public class StorePopup : MenuBase
{
}
