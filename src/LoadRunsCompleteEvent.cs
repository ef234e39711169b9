/// <summary>
/// Payload-free completion signal for run loading, with storeEvent turned off.
/// </summary>
public class LoadRunsCompleteEvent : GameEvent
{
    public LoadRunsCompleteEvent()
    {
        storeEvent = false;
    }
}
