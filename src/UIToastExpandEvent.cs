/// <summary>
/// Carries the toast panel to expand, and sets storeEvent to false.
/// </summary>
public class UIToastExpandEvent : GameEvent
{
    public ToastPanelBase toastPanel;

    public UIToastExpandEvent(ToastPanelBase _toastPanel)
    {
        toastPanel = _toastPanel;
        storeEvent = false;
    }
}
