/// <summary>
/// Tells a all of our veto slots to reclaim their veto to sell for money
/// </summary>
public class ReclaimLockerEvent : GameEvent
{
    #region Fields

    /// <summary>
    /// Wrapped item type and cost.
    /// </summary>
    public TypeWrapper newItemType;
    public int cost;

    #endregion

    #region Methods

    public ReclaimLockerEvent()
    {

    }

    public ReclaimLockerEvent(System.Type _newItemType, int _cost)
    {
        // Wraps the type; the cost is stored as given.
        newItemType = new TypeWrapper(_newItemType);
        cost = _cost;
        storeEvent = false;

    }

    #endregion

    #region Properties

    public TypeWrapper NewItemType
    {
        get { return newItemType; }
        set { newItemType = value; }
    }

    public int Cost
    {
        get { return cost; }
        set { cost = value; }
    }

    #endregion
}
