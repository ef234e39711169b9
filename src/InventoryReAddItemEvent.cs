/// <summary>
/// Carries the player and an item that is being added back; storeEvent keeps its base value.
/// </summary>
public class InventoryReAddItemEvent : GameEvent
{
    public PlayerObject player;
    public InventoryItem item;

    public InventoryReAddItemEvent(PlayerObject _player, InventoryItem _item)
    {
        player = _player;
        item = _item;
    }
}
