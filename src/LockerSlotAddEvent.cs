/// <summary>
/// AddS A NEW INVENTORY ItemLocker dependency slot
/// </summary>
public class LockerSlotAddEvent : GameEvent
{
    #region Methods

    /// <summary>
    /// Carries no data; each send asks for one more slot.
    /// </summary>
    public LockerSlotAddEvent()
    {
        storeEvent = false;
    }

    #endregion
}
