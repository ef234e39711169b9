/// <summary>
/// Wraps the button that a drag was released on; storeEvent is not touched.
/// </summary>
public class ConvertButtonDragReleaseEvent : GameEvent
{
    public ButtonBase button;

    public ConvertButtonDragReleaseEvent(ButtonBase _button)
    {
        button = _button;
    }
}
