/// <summary>
/// Wraps the button the pointer left; storeEvent keeps its base value here.
/// </summary>
public class ConvertButtonExitEvent : GameEvent
{
    public ButtonBase button;

    public ConvertButtonExitEvent(ButtonBase _button)
    {
        button = _button;
    }
}
