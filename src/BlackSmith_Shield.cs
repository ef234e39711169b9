/// <summary>
/// Blacksmith slot whose name, tooltip, price, sprite and hue come from ShieldItem.
/// </summary>
public class BlackSmith_Shield : BlackSmith_Item
{
    public BlackSmith_Shield()
    {
        item = new ShieldItem();
    }
}
