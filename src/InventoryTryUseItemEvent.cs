/*
 * Asks whether an item in a slot may be used: canUse starts true, and the item's runtime type is
 * captured so that handlers can compare it.
 */
using System;

public class InventoryTryUseItemEvent : GameEvent
{
    public InventorySlot slot;
    public InventoryItem item;
    public Type itemType;
    public bool canUse;

    public InventoryTryUseItemEvent(InventorySlot _slot, InventoryItem _item)
    {
        slot = _slot;
        item = _item;
        // Calls GetType on item, so constructing with a null item throws NullReferenceException.
        itemType = item.GetType();
        canUse = true;
    }
}
