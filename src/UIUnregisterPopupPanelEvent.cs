/// <summary>
/// Names the info panel to unregister as a popup, and sets storeEvent to false.
/// </summary>
public class UIUnregisterPopupPanelEvent : GameEvent
{
    public InfoPanelBase panel;

    public UIUnregisterPopupPanelEvent(InfoPanelBase _panel)
    {
        panel = _panel;
        storeEvent = false;
    }
}
