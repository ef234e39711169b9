/// <summary>
/// Carries the item button, slot and item while an inventory item is being dragged. Its parameter
/// order matches the begin-click event, and it sets storeEvent to false.
/// </summary>
public class InventoryDragItemEvent : GameEvent
{
    public InventoryItemButton itemButton;
    public InventorySlot slot;
    public InventoryItem item;

    public InventoryDragItemEvent(InventoryItemButton _itemButton, InventorySlot _slot, InventoryItem _item)
    {
        itemButton = _itemButton;
        slot = _slot;
        item = _item;
        storeEvent = false;
    }
}
