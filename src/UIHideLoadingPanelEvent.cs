/// <summary>
/// Carries no data; its constructor only sets storeEvent to false.
/// </summary>
public class UIHideLoadingPanelEvent : GameEvent
{
    public UIHideLoadingPanelEvent()
    {
        storeEvent = false;
    }
}
