/// <summary>
/// Notes that a player was excommunicated; ToString appends that piety can no longer be gained.
/// </summary>
public class PlayerExcommunicateEvent : GameEvent
{
    public PlayerObject player;

    public PlayerExcommunicateEvent(PlayerObject _player)
    {
        player = _player;
    }

    public override string ToString()
    {
        return base.ToString() + " excommunicated (can no longer gain piety)";
    }
}
