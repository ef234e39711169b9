/// <summary>
/// Carries the message for the waiting panel, and sets storeEvent to false.
/// </summary>
public class UIUpdateWaitingPanelEvent : GameEvent
{
    public string message;

    public UIUpdateWaitingPanelEvent(string _message)
    {
        message = _message;
        storeEvent = false;
    }
}
