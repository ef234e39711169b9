/// <summary>
/// Carries the boon info and the god menu panel that should show it. The constructor takes the info
/// first and sets storeEvent to false.
/// </summary>
public class UISetBoonDescription : GameEvent
{
    public GodMenuPanel godPanel;
    public BoonInfo boonInfo;

    public UISetBoonDescription(BoonInfo _boonInfo, GodMenuPanel _godPanel)
    {
        godPanel = _godPanel;
        boonInfo = _boonInfo;
        storeEvent = false;
    }
}
