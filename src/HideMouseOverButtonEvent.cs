/// <summary>
/// Carries no data, and its constructor only sets storeEvent to false.
/// </summary>
public class HideMouseOverButtonEvent : GameEvent
{
    public HideMouseOverButtonEvent()
    {
        storeEvent = false;
    }
}
