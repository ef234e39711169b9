/// <summary>
/// Tells all invent locker to kill their respective items, giving no money for sale
/// </summary>
public class LockerKillEvent : GameEvent
{
    #region Fields

    public TypeWrapper killItemType;

    #endregion

    #region Methods

    public LockerKillEvent()
    {

    }

    public LockerKillEvent(System.Type _killItemType)
    {
        // Wraps the type of the item to remove.
        killItemType = new TypeWrapper(_killItemType);
        storeEvent = false;

    }

    #endregion

    #region Properties

    public TypeWrapper KillItemType
    {
        get { return killItemType; }
        set { killItemType = value; }
    }

    #endregion
}
