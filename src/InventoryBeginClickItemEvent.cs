/// <summary>
/// Carries the item button, the slot and the item when a click on an inventory item begins. Its
/// constructor takes the button first and sets storeEvent to false.
/// </summary>
public class InventoryBeginClickItemEvent : GameEvent
{
    public InventorySlot slot;
    public InventoryItem item;
    public InventoryItemButton itemButton;

    public InventoryBeginClickItemEvent(InventoryItemButton _itemButton, InventorySlot _slot, InventoryItem _item)
    {
        itemButton = _itemButton;
        slot = _slot;
        item = _item;
        storeEvent = false;
    }
}
