/// <summary>
/// Wraps the button that was clicked; storeEvent keeps whatever value the base gives it.
/// </summary>
public class ConvertButtonClickEvent : GameEvent
{
    public ButtonBase button;

    public ConvertButtonClickEvent(ButtonBase _button)
    {
        button = _button;
    }
}
