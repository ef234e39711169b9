/// <summary>
/// Payload-free payment signal; storeEvent keeps its default, and ToString appends a phrase.
/// </summary>
public class BridgeTrollPaidEvent : GameEvent
{
    public BridgeTrollPaidEvent()
    {
    }

    public override string ToString()
    {
        return base.ToString() + "attempts to pay troll ";
    }
}
