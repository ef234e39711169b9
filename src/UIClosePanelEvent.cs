/// <summary>
/// Names the info panel to close, and sets storeEvent to false.
/// </summary>
public class UIClosePanelEvent : GameEvent
{
    public InfoPanelBase panel;

    public UIClosePanelEvent(InfoPanelBase _panel)
    {
        panel = _panel;
        storeEvent = false;
    }
}
