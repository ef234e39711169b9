/// <summary>
/// Payload-free victory signal; storeEvent stays at GameEvent's default.
/// </summary>
public class PlayerVictoryEvent : GameEvent
{
    public PlayerVictoryEvent()
    {
    }
}
