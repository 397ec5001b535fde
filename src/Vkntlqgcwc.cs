/// <summary>
/// The waiting popup.
/// </summary>
public class Vkntlqgcwc : MenuBase
{
}
