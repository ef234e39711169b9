/// <summary>
/// Carries the player and the inventory item being removed; storeEvent keeps its base value.
/// </summary>
public class InventoryRemoveItemEvent : GameEvent
{
    public PlayerObject player;
    public InventoryItem item;

    public InventoryRemoveItemEvent(PlayerObject _player, InventoryItem _item)
    {
        player = _player;
        item = _item;
    }
}
