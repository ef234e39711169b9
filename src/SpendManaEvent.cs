/// <summary>
/// Pairs a player and mana cost with another GameEvent kept in successEvent for whatever handles
/// the spend.
/// </summary>
public class SpendManaEvent : GameEvent
{
    public int manaCost;
    public GameEvent successEvent;
    public PlayerObject player;

    public SpendManaEvent(PlayerObject _player, int _manaCost, GameEvent _successEvent)
    {
        player = _player;
        manaCost = _manaCost;
        successEvent = _successEvent;
    }
}
