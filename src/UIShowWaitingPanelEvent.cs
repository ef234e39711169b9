/// <summary>
/// Carries no data; its constructor does nothing except set storeEvent to false.
/// </summary>
public class UIShowWaitingPanelEvent : GameEvent
{
    public UIShowWaitingPanelEvent()
    {
        storeEvent = false;
    }
}
