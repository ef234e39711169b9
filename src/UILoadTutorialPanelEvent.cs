/// <summary>
/// Carries no data; its constructor does nothing but set storeEvent to false.
/// </summary>
public class UILoadTutorialPanelEvent : GameEvent
{
    public UILoadTutorialPanelEvent()
    {
        storeEvent = false;
    }
}
