/// <summary>
/// Carries the player cured of mana burn; storeEvent stays default, and ToString appends a phrase.
/// </summary>
public class PlayerManaBurnCureEvent : GameEvent
{
    public PlayerObject player;

    public PlayerManaBurnCureEvent(PlayerObject _player)
    {
        player = _player;
    }

    public override string ToString()
    {
        return base.ToString() + " Player cured of mana burn. ";
    }
}
