/// <summary>
/// Tells a listener to release something on a veto slot
/// </summary>
public class DragVetoSlotReleaseEvent : GameEvent
{
    #region Fields

    /// <summary>
    /// The panel here is a BazaarPanel, not an InfoPanelBase.
    /// </summary>
    public PrepOverlayButton button;
    public BazaarPanel panel;

    #endregion

    #region Methods

    public DragVetoSlotReleaseEvent(PrepOverlayButton _button, BazaarPanel _panel)
    {
        panel = _panel;
        button = _button;
        storeEvent = false;
    }

    #endregion
}
