/// <summary>
/// loads a slot with a buildingType
/// </summary>
public class LoadSlotEvent : GameEvent
{
    #region Fields

    /// <summary>
    /// The building type is identified by a string here, not by a Type.
    /// </summary>
    public string buildingType;
    public BuildingSlot newSlot;

    #endregion

    #region Methods

    public LoadSlotEvent(string _buildingType, BuildingSlot _newSlot)
    {
        buildingType = _buildingType;
        newSlot = _newSlot;
        storeEvent = false;

    }

    #endregion
}
