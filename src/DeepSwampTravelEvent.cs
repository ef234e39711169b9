/// <summary>
/// Payload-free travel signal with storeEvent turned off; ToString appends a travel phrase.
/// </summary>
public class DeepSwampTravelEvent : GameEvent
{
    public DeepSwampTravelEvent()
    {
        storeEvent = false;
    }

    public override string ToString()
    {
        return base.ToString() + "travelled across the river ";
    }
}
