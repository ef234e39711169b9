/// <summary>
/// Carries no data; its constructor only sets storeEvent to false.
/// </summary>
public class UILoadProfilePanelEvent : GameEvent
{
    public UILoadProfilePanelEvent()
    {
        storeEvent = false;
    }
}
