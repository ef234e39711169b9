/// <summary>
/// Tells a slot that something was dragged and released on it.
/// </summary>
public class DragSlotReleaseEvent : GameEvent
{
    #region Fields

    public BuildingBase building;
    public BuildingSlot slot;
    public InfoPanelBase panel;

    #endregion

    #region Methods

    /// <summary>
    /// Same three fields as ClickSlotEvent, for a drop instead of a click.
    /// </summary>
    public DragSlotReleaseEvent(BuildingSlot _slot, BuildingBase _building, InfoPanelBase _panel)
    {
        building = _building;
        panel = _panel;
        slot = _slot;
        storeEvent = false;
    }

    #endregion
}
