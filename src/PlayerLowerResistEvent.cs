/// <summary>
/// Pairs a player with a float resistance amount; ToString prints it via float's default
/// formatting, e.g. 0.25 gives "Player resistances lowered 0.25".
/// </summary>
public class PlayerLowerResistEvent : GameEvent
{
    public PlayerObject player;
    public float resistance;

    public PlayerLowerResistEvent(PlayerObject _player, float _resistance)
    {
        player = _player;
        resistance = _resistance;
    }

    public override string ToString()
    {
        return base.ToString() + " Player resistances lowered " + resistance;
    }
}
