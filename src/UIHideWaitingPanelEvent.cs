/// <summary>
/// Carries no data; its constructor does nothing except set storeEvent to false.
/// </summary>
public class UIHideWaitingPanelEvent : GameEvent
{
    public UIHideWaitingPanelEvent()
    {
        storeEvent = false;
    }
}
