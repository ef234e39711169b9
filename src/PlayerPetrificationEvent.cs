/// <summary>
/// Carries the petrified player; storeEvent stays default, and ToString appends a space-led phrase.
/// </summary>
public class PlayerPetrificationEvent : GameEvent
{
    public PlayerObject player;

    public PlayerPetrificationEvent(PlayerObject _player)
    {
        player = _player;
    }

    public override string ToString()
    {
        return base.ToString() + " Player petrified! ";
    }
}
