/// <summary>
/// Names a single info panel to refresh, and sets storeEvent to false.
/// </summary>
public class UIRefreshPanelEvent : GameEvent
{
    public InfoPanelBase panel;

    public UIRefreshPanelEvent(InfoPanelBase _panel)
    {
        panel = _panel;
        storeEvent = false;
    }
}
