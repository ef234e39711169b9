/// <summary>
/// Carries the player and the inventory item being added; storeEvent keeps its base value.
/// </summary>
public class InventoryAddItemEvent : GameEvent
{
    public PlayerObject player;
    public InventoryItem item;

    public InventoryAddItemEvent(PlayerObject _player, InventoryItem _item)
    {
        player = _player;
        item = _item;
    }
}
