/// <summary>
/// Carries the slot and the item being used; storeEvent keeps its base value.
/// </summary>
public class InventoryUseItemEvent : GameEvent
{
    public InventorySlot slot;
    public InventoryItem item;

    public InventoryUseItemEvent(InventorySlot _slot, InventoryItem _item)
    {
        slot = _slot;
        item = _item;
    }
}
