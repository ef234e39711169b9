/// <summary>
/// Tells a veto Slot to respond to a drag release event
/// </summary>
public class RealeaseOnVetoSlotEvent : GameEvent
{
    #region Fields

    /// <summary>
    /// Same shape as RealeaseOnLockerEvent, for veto slots.
    /// </summary>
    public int slotIndex;
    public InfoPanelBase panel;

    #endregion

    #region Methods

    public RealeaseOnVetoSlotEvent(int _slotIndex, InfoPanelBase _panel)
    {
        slotIndex = _slotIndex;
        panel = _panel;
        storeEvent = false;
    }

    #endregion
}
