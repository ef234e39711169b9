/// <summary>
/// Carries the toast panel being added, and sets storeEvent to false.
/// </summary>
public class UIToastAddEvent : GameEvent
{
    public ToastPanelBase panel;

    public UIToastAddEvent(ToastPanelBase _panel)
    {
        panel = _panel;
        storeEvent = false;
    }
}
