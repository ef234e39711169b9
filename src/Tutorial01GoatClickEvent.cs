/// <summary>
/// Payload-free click signal from the first tutorial, with storeEvent turned off.
/// </summary>
public class Tutorial01GoatClickEvent : GameEvent
{
    public Tutorial01GoatClickEvent()
    {
        storeEvent = false;
    }
}
