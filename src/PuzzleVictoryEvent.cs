/// <summary>
/// Payload-free puzzle-victory signal; storeEvent stays at GameEvent's default.
/// </summary>
public class PuzzleVictoryEvent : GameEvent
{
    public PuzzleVictoryEvent()
    {
    }
}
