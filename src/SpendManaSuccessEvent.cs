/// <summary>
/// Records the player and the mana cost of a spend that succeeded.
/// </summary>
public class SpendManaSuccessEvent : GameEvent
{
    public int manaCost;
    public PlayerObject player;

    public SpendManaSuccessEvent(PlayerObject _player, int _manaCost)
    {
        player = _player;
        manaCost = _manaCost;
    }
}
