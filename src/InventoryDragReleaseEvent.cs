/// <summary>
/// Carries the item button and slot when a drag is released, but no item reference; storeEvent is
/// set to false.
/// </summary>
public class InventoryDragReleaseEvent : GameEvent
{
    public InventoryItemButton itemButton;
    public InventorySlot slot;

    public InventoryDragReleaseEvent(InventoryItemButton _itemButton, InventorySlot _slot)
    {
        itemButton = _itemButton;
        slot = _slot;
        storeEvent = false;
    }
}
