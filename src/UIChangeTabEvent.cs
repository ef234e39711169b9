/// <summary>
/// Requests a tab change in a tabbed panel stack, with the tab given either by index or by panel;
/// both forms set storeEvent to false.
/// </summary>
public class UIChangeTabEvent : GameEvent
{
    public int tabIndex;
    public InfoPanelBase selectedTab;
    public TabbedPanelStack stack;

    public UIChangeTabEvent(TabbedPanelStack _stack, int _tabIndex)
    {
        tabIndex = _tabIndex;
        selectedTab = null;
        stack = _stack;
        storeEvent = false;
    }

    public UIChangeTabEvent(TabbedPanelStack _stack, InfoPanelBase _selectedTab)
    {
        // A tabIndex of -1 marks the panel form, and the index form leaves selectedTab null, so
        // handlers can test either field to tell which form was used.
        tabIndex = -1;
        selectedTab = _selectedTab;
        stack = _stack;
        storeEvent = false;
    }
}
