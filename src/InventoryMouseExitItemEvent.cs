/// <summary>
/// Carries the slot and item that the pointer has left, and sets storeEvent to false.
/// </summary>
public class InventoryMouseExitItemEvent : GameEvent
{
    public InventorySlot slot;
    public InventoryItem item;

    public InventoryMouseExitItemEvent(InventorySlot _slot, InventoryItem _item)
    {
        slot = _slot;
        item = _item;
        storeEvent = false;
    }
}
