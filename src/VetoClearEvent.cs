/// <summary>
/// Tells the gamescreen to sell an existing veto item at an ndex of the veto items
/// </summary>
public class VetoClearEvent : GameEvent
{
    #region Fields

    public int vetoIndex;

    #endregion

    #region Methods

    public VetoClearEvent()
    {

    }

    public VetoClearEvent(int _vetoIndex)
    {
        // Index into the veto items.
        vetoIndex = _vetoIndex;
        storeEvent = false;
    }

    #endregion

    #region Properties

    /// <summary>
    /// Accessor for vetoIndex.
    /// </summary>
    public int VetoIndexIndex
    {
        get { return vetoIndex; }
        set { vetoIndex = value; }
    }

    #endregion
}
