/// <summary>
/// Tells the gamescreen to clear a slot of an existing building
/// </summary>
public class SlotClearEvent : GameEvent
{
    #region Fields

    public TypeWrapper buildingType;
    public TypeWrapper slotType;
    /// <summary>
    /// Copied as given, with no sign or range check.
    /// </summary>
    public int cost;

    #endregion

    #region Methods

    /// <summary>
    /// Leaves both wrappers null and cost 0, and does not set storeEvent.
    /// </summary>
    public SlotClearEvent()
    {

    }

    /// <summary>
    /// Wraps the building Type and the slot Type in separate TypeWrappers and stores the cost as
    /// given.
    /// </summary>
    public SlotClearEvent(System.Type _buildingType, System.Type _slotType, int _cost)
    {
        this.buildingType = new TypeWrapper(_buildingType);
        slotType = new TypeWrapper(_slotType);
        this.cost = _cost;
        storeEvent = false;
    }

    #endregion

    #region Properties

    public TypeWrapper BuildingType
    {
        get { return buildingType; }
        set { buildingType = value; }
    }

    public TypeWrapper SlotType
    {
        get { return slotType; }
        set { slotType = value; }
    }
    /// <summary>
    /// Exposes cost for reading and replacing, alongside the BuildingType and SlotType wrappers.
    /// </summary>
    public int Cost
    {
        get { return cost; }
        set { cost = value; }
    }

    #endregion
}
