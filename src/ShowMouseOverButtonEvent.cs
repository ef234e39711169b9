/// <summary>
/// Carries the hover text and the button it belongs to; the constructor takes the text first and
/// sets storeEvent to false.
/// </summary>
public class ShowMouseOverButtonEvent : GameEvent
{
    public string text;
    public ButtonBase button;

    public ShowMouseOverButtonEvent(string _text, ButtonBase _button)
    {
        text = _text;
        button = _button;
        storeEvent = false;
    }
}
