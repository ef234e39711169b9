/// <summary>
/// Carries the item to show details for and its slot; the constructor takes the item first and sets
/// storeEvent to false.
/// </summary>
public class InventoryShowItemInfoEvent : GameEvent
{
    public InventoryItem item;
    public InventorySlot slot;

    public InventoryShowItemInfoEvent(InventoryItem _item, InventorySlot _slot)
    {
        item = _item;
        slot = _slot;
        storeEvent = false;
    }
}
