/// <summary>
/// Carries no data; its constructor only sets storeEvent to false.
/// </summary>
public class UISpacebarEvent : GameEvent
{
    public UISpacebarEvent()
    {
        storeEvent = false;
    }
}
