/// <summary>
/// Tells a slot that it was clicked.
/// </summary>
public class ClickSlotEvent : GameEvent
{
    #region Fields

    public BuildingBase building;
    public BuildingSlot slot;
    /// <summary>
    /// Null when the event is built with the two-argument constructor.
    /// </summary>
    public InfoPanelBase panel;

    #endregion

    #region Methods

    public ClickSlotEvent(BuildingSlot _slot, BuildingBase _building, InfoPanelBase _panel)
    {
        building = _building;
        panel = _panel;
        slot = _slot;
        storeEvent = false;
    }

    /// <summary>
    /// Sets panel to null explicitly, so any listener reading panel has to handle the case where no
    /// info panel came with the click.
    /// </summary>
    public ClickSlotEvent(BuildingSlot _slot, BuildingBase _building)
    {
        this.building = _building;
        this.panel = null;
        this.slot = _slot;
        storeEvent = false;

    }

    #endregion
}
