/// <summary>
/// Carries no data; its constructor does nothing except set storeEvent to false.
/// </summary>
public class UIShowLoadingPanelEvent : GameEvent
{
    public UIShowLoadingPanelEvent()
    {
        storeEvent = false;
    }
}
