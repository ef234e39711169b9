/// <summary>
/// Carries the toast panel that an action applies to, and sets storeEvent to false.
/// </summary>
public class UIToastActionEvent : GameEvent
{
    public ToastPanelBase toastPanel;

    public UIToastActionEvent(ToastPanelBase _toastPanel)
    {
        toastPanel = _toastPanel;
        storeEvent = false;
    }
}
