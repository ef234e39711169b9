/// <summary>
/// Blacksmith slot whose name, tooltip, price, sprite and hue come from BearMaceItem.
/// </summary>
public class BlackSmith_BearMace : BlackSmith_Item
{
    public BlackSmith_BearMace()
    {
        item = new BearMaceItem();
    }
}
