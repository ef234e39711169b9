/// <summary>
/// Carries the boon text button to refresh, and sets storeEvent to false.
/// </summary>
public class UIRefreshBoonButtonEvent : GameEvent
{
    public TextButton button;

    public UIRefreshBoonButtonEvent(TextButton _button)
    {
        button = _button;
        storeEvent = false;
    }
}
