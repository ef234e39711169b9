/// <summary>
/// Carries no data; its constructor only sets storeEvent to false.
/// </summary>
public class UIShowProfileCreatePanelEvent : GameEvent
{
    public UIShowProfileCreatePanelEvent()
    {
        storeEvent = false;
    }
}
