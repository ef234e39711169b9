/// <summary>
/// Carries a toggle group and the button clicked within it; storeEvent is set to false.
/// </summary>
public class ToggleGroupClickEvent : GameEvent
{
    public ToggleButtonGroup group;
    public ToggleButton button;

    public ToggleGroupClickEvent(ToggleButtonGroup _group, ToggleButton _button)
    {
        group = _group;
        button = _button;
        storeEvent = false;
    }
}
