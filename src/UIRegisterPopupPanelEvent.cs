/// <summary>
/// Names the info panel to register as a popup, and sets storeEvent to false.
/// </summary>
public class UIRegisterPopupPanelEvent : GameEvent
{
    public InfoPanelBase panel;

    public UIRegisterPopupPanelEvent(InfoPanelBase _panel)
    {
        panel = _panel;
        storeEvent = false;
    }
}
