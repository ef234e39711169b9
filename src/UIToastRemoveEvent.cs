/// <summary>
/// Carries the toast panel to remove, and sets storeEvent to false.
/// </summary>
public class UIToastRemoveEvent : GameEvent
{
    public ToastPanelBase toastPanel;

    public UIToastRemoveEvent(ToastPanelBase _toastPanel)
    {
        toastPanel = _toastPanel;
        storeEvent = false;
    }
}
