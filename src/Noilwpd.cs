/// <summary>
/// The store popup.
/// </summary>
public class Noilwpd : MenuBase
{
}
