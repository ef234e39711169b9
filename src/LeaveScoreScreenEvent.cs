/// <summary>
/// Payload-free signal with default storeEvent; ToString adds a space-led farewell phrase.
/// </summary>
public class LeaveScoreScreenEvent : GameEvent
{
    public LeaveScoreScreenEvent()
    {
    }

    public override string ToString()
    {
        return base.ToString() + " Bye bye score screen ";
    }
}
