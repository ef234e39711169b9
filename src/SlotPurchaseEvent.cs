/// <summary>
/// Tells the gamescreen to purchase a slot of an existing building
/// </summary>
public class SlotPurchaseEvent : GameEvent
{
    #region Fields

    /// <summary>
    /// Pairs with slotType to name the building and the slot being bought.
    /// </summary>
    public TypeWrapper buildingType;
    public TypeWrapper slotType;

    #endregion

    #region Methods

    /// <summary>
    /// Leaves both wrappers null and does not set storeEvent.
    /// </summary>
    public SlotPurchaseEvent()
    {

    }

    /// <summary>
    /// Wraps each Type in its own TypeWrapper; unlike SlotClearEvent, no cost is carried.
    /// </summary>
    public SlotPurchaseEvent(System.Type _buildingType, System.Type _slotType)
    {
        this.buildingType = new TypeWrapper(_buildingType);
        slotType = new TypeWrapper(_slotType);
        storeEvent = false;

    }

    #endregion

    #region Properties

    public TypeWrapper BuildingType
    {
        get { return buildingType; }
        set { buildingType = value; }
    }

    /// <summary>
    /// Exposes the slot wrapper for reading and replacing.
    /// </summary>
    public TypeWrapper SlotType
    {
        get { return slotType; }
        set { slotType = value; }
    }

    #endregion
}
