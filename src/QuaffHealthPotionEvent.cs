/// <summary>
/// Records how many health potions the player quaffed, along with the player's health and mana read
/// while the event is being constructed.
/// </summary>
public class QuaffHealthPotionEvent : GameEvent
{
    public PlayerObject player;
    public int numPotions;
    public int finalPlayerHealth;
    public int finalPlayerMana;
    
    public QuaffHealthPotionEvent(PlayerObject _player, int _numPotions)
    {
        player = _player;
        numPotions = _numPotions;
        // These ints are copied at construction, so later changes to the player don't update them;
        // a null player throws here.
        finalPlayerHealth = player.Health;
        finalPlayerMana = player.Mana;
    }
}
