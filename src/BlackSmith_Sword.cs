/// <summary>
/// Blacksmith slot whose name, tooltip, price, sprite and hue come from SwordItem.
/// </summary>
public class BlackSmith_Sword : BlackSmith_Item
{
    public BlackSmith_Sword()
    {
        item = new SwordItem();
    }
}
