/// <summary>
/// Adds a vetoItem slot
/// </summary>
public class AddVetoSlotEvent : GameEvent
{
    #region Methods

    /// <summary>
    /// Carries no data; each send asks for one more veto slot.
    /// </summary>
    public AddVetoSlotEvent()
    {
        storeEvent = false;
    }


    #endregion
}
