/// <summary>
/// Tells the gamescreen to veto an item type at an index of the veto items
/// </summary>
public class VetoItemEvent : GameEvent
{
    #region Fields

    public TypeWrapper newItemType;
    public int vetoIndex;

    #endregion

    #region Methods

    public VetoItemEvent()
    {

    }

    public VetoItemEvent(System.Type _newItemType, int _vetoIndex)
    {
        // Wraps the item type; the index says where it goes.
        newItemType = new TypeWrapper(_newItemType);
        vetoIndex = _vetoIndex;
        storeEvent = false;

    }

    #endregion

    #region Properties

    public TypeWrapper NewItemType
    {
        get { return newItemType; }
        set { newItemType = value; }
    }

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
