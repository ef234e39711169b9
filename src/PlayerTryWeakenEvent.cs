/// <summary>
/// Carries a player who may be weakened; no enemy is recorded, unlike the other attempt events.
/// </summary>
public class PlayerTryWeakenEvent : GameEvent
{
    public PlayerObject player;

    public PlayerTryWeakenEvent(PlayerObject _player)
    {
        player = _player;
    }

    public override string ToString()
    {
        return base.ToString() + " Player possibly weakened. ";
    }
}
