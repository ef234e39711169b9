/// <summary>
/// Payload-free fight signal with storeEvent turned off; ToString appends a fight phrase.
/// </summary>
public class BridgeTrollFightEvent : GameEvent
{
    public BridgeTrollFightEvent()
    {
        storeEvent = false;
    }

    public override string ToString()
    {
        return base.ToString() + "fighting bridge troll ";
    }
}
