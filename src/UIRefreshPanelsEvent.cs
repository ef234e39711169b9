/// <summary>
/// Carries no data, unlike the single-panel form; storeEvent is set to false.
/// </summary>
public class UIRefreshPanelsEvent : GameEvent
{
    public UIRefreshPanelsEvent()
    {
        storeEvent = false;
    }
}
