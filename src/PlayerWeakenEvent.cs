/// <summary>
/// Carries the weakened player; storeEvent stays default, and ToString appends a phrase.
/// </summary>
public class PlayerWeakenEvent : GameEvent
{
    public PlayerObject player;

    public PlayerWeakenEvent(PlayerObject _player)
    {
        player = _player;
    }

    public override string ToString()
    {
        return base.ToString() + " Player weakened. ";
    }
}
