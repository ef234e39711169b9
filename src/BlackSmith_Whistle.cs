/// <summary>
/// Blacksmith slot whose name, tooltip, price, sprite and hue come from WhistleItem.
/// </summary>
public class BlackSmith_Whistle : BlackSmith_Item
{
    public BlackSmith_Whistle()
    {
        item = new WhistleItem();
    }
}
