/// <summary>
/// Carries no data; its constructor only sets storeEvent to false.
/// </summary>
public class InventoryCompareEvent : GameEvent
{
    public InventoryCompareEvent()
    {
        storeEvent = false;
    }
}
