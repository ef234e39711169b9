/// <summary>
/// Blacksmith slot whose name, tooltip, price, sprite and hue come from BadgeOfPerseveranceItem.
/// </summary>
public class BlackSmith_Badge : BlackSmith_Item
{
    public BlackSmith_Badge()
    {
        item = new BadgeOfPerseveranceItem();
    }
}
