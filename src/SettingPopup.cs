/// <summary>
/// The setting popup: how many buttons it has, what they do, and the item they sell.
/// </summary>
public class SettingPopup : MenuBase
{
	public int numberOfButton, actionOfButton, price, itemId, itemNumber;

	public void Show (int numberOfButton, int actionOfButton, int price, int itemId, int itemNumber)
	{
		this.numberOfButton = numberOfButton;
		this.actionOfButton = actionOfButton;
		this.price = price;
		this.itemId = itemId;
		this.itemNumber = itemNumber;
		Show (null);
	}
}
