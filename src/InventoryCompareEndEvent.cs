/// <summary>
/// Carries no data; its constructor does nothing except set storeEvent to false.
/// </summary>
public class InventoryCompareEndEvent : GameEvent
{
    public InventoryCompareEndEvent()
    {
        storeEvent = false;
    }
}
