/// <summary>
/// Wraps the button the pointer entered; storeEvent keeps its base value.
/// </summary>
public class ConvertButtonEnterEvent : GameEvent
{
    public ButtonBase button;

    public ConvertButtonEnterEvent(ButtonBase _button)
    {
        button = _button;
    }
}
