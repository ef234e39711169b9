/// <summary>
/// Payload-free encounter signal with storeEvent off; ToString appends an encounter phrase.
/// </summary>
public class BridgeTrollEvent : GameEvent
{
    public BridgeTrollEvent()
    {
        storeEvent = false;
    }

    public override string ToString()
    {
        return base.ToString() + "encountered bridge troll ";
    }
}
