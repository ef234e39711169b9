/// <summary>
/// Records a mana-potion quaff: the item, the number of potions, and the player's health and mana
/// as read when the event is constructed.
/// </summary>
public class QuaffManaPotionEvent : GameEvent
{
    public PlayerObject player;
    public int numPotions;
    public int finalPlayerHealth;
    public int finalPlayerMana;
    public InventoryItem item;

    public QuaffManaPotionEvent(PlayerObject _player, InventoryItem _item, int _numPotions)
    {
        player = _player;
        numPotions = _numPotions;
        item = _item;
        // These values are copied once at construction; later changes to the player don't reach
        // them, and a null player throws.
        finalPlayerHealth = player.Health;
        finalPlayerMana = player.Mana;
    }
}
