/// <summary>
/// Carries a message string to show; storeEvent keeps its base value.
/// </summary>
public class UIShowMessageEvent : GameEvent
{
    public string message;

    public UIShowMessageEvent(string _message)
    {
        message = _message;
    }
}
