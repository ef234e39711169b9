/// <summary>
/// Blacksmith slot whose name, tooltip, price, sprite and hue come from ReallyBigSwordItem.
/// </summary>
public class BlackSmith_ReallyBigSword : BlackSmith_Item
{
    public BlackSmith_ReallyBigSword()
    {
        item = new ReallyBigSwordItem();
    }
}
