/// <summary>
/// Adds a newly unlocked lockerable type to our itemLocker
/// </summary>
public class LockerAddEvent : GameEvent
{
    #region Fields

    public TypeWrapper newItemType;
    /// <summary>
    /// Read and written through the LockerIndex property.
    /// </summary>
    public int lockerIdex;

    #endregion

    #region Methods

    /// <summary>
    /// Leaves newItemType null and lockerIdex 0, and does not set storeEvent.
    /// </summary>
    public LockerAddEvent()
    {

    }

    public LockerAddEvent(System.Type _newItemType, int _lockerIndex)
    {
        // Wraps the item Type in a TypeWrapper, which NewItemType exposes for reading and
        // replacing.
        newItemType = new TypeWrapper(_newItemType);
        lockerIdex = _lockerIndex;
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
    /// Maps the LockerIndex name onto the lockerIdex field, with no range check.
    /// </summary>
    public int LockerIndex
    {
        get { return lockerIdex; }
        set { lockerIdex = value; }
    }

    #endregion
}
