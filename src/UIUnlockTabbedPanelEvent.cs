/// <summary>
/// Carries no data; its constructor only sets storeEvent to false.
/// </summary>
public class UIUnlockTabbedPanelEvent : GameEvent
{
    public UIUnlockTabbedPanelEvent()
    {
        storeEvent = false;
    }
}
