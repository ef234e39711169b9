/// <summary>
/// Signals that a player was cured of poison; only player is filled by the constructor, and
/// ToString appends a phrase.
/// </summary>
public class PlayerPoisonCureEvent : GameEvent
{
    public int currentHealth;
    public int healthChange;
    public PlayerObject player;

    public PlayerPoisonCureEvent(PlayerObject _player)
    {
        player = _player;
    }

    public override string ToString()
    {
        return base.ToString() + " Player cured of poison. ";
    }
}
