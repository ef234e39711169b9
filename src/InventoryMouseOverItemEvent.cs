/// <summary>
/// Carries the slot and item under the pointer, and sets storeEvent to false.
/// </summary>
public class InventoryMouseOverItemEvent : GameEvent
{
    public InventorySlot slot;
    public InventoryItem item;

    public InventoryMouseOverItemEvent(InventorySlot _slot, InventoryItem _item)
    {
        slot = _slot;
        item = _item;
        storeEvent = false;
    }
}
