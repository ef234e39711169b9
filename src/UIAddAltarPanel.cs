/// <summary>
/// Carries the altar interaction that a panel is added for, with storeEvent set to false.
/// </summary>
public class UIAddAltarPanel : GameEvent
{
    public AltarInteraction altar;

    public UIAddAltarPanel(AltarInteraction _altar)
    {
        altar = _altar;
        storeEvent = false;
    }
}
