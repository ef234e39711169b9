/// <summary>
/// Tells a locker Slot to respond to a drag release event
/// </summary>
public class RealeaseOnLockerEvent : GameEvent
{
    #region Fields

    /// <summary>
    /// Slot identified by its index, together with the panel involved.
    /// </summary>
    public int slotIndex;
    public InfoPanelBase panel;

    #endregion

    #region Methods

    public RealeaseOnLockerEvent(int _slotIndex, InfoPanelBase _panel)
    {
        slotIndex = _slotIndex;
        panel = _panel;
        storeEvent = false;
    }

    #endregion
}
