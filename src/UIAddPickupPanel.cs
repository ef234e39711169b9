/// <summary>
/// Carries the pickup interaction for a new panel, with storeEvent set to false.
/// </summary>
public class UIAddPickupPanel : GameEvent
{
    public PickupInteraction item;

    public UIAddPickupPanel(PickupInteraction _item)
    {
        item = _item;
        storeEvent = false;
    }
}
