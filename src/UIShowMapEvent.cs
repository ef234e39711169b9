/// <summary>
/// Carries no data; its constructor only sets storeEvent to false.
/// </summary>
public class UIShowMapEvent : GameEvent
{
    public UIShowMapEvent()
    {
        storeEvent = false;
    }
}
