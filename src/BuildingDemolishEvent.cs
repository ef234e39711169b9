/// <summary>
/// Tells the gamescreen to remove an existing building
/// </summary>
public class BuildingDemolishEvent : GameEvent
{
    #region Fields

    public TypeWrapper buildingType;

    #endregion

    #region Methods

    /// <summary>
    /// Leaves buildingType null and, unlike the Type constructor, does not set storeEvent.
    /// </summary>
    public BuildingDemolishEvent()
    {

    }

    public BuildingDemolishEvent(System.Type _buildingType)
    {
        // Wraps the raw Type in a TypeWrapper, which BuildingType then reads and replaces.
        this.buildingType = new TypeWrapper(_buildingType);
        storeEvent = false;

    }

    #endregion

    #region Properties

    public TypeWrapper BuildingType
    {
        get { return buildingType; }
        set { buildingType = value; }
    }

    #endregion
}
