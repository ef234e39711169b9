/// <summary>
/// Tells the gamescreen to build an existing building
/// </summary>
public class BuildingSpawnEvent : GameEvent
{
    #region Fields

    public TypeWrapper buildingType;

    #endregion

    #region Methods

    /// <summary>
    /// Leaves buildingType null and does not set storeEvent, unlike the constructor that takes a
    /// Type.
    /// </summary>
    public BuildingSpawnEvent()
    {
        
    }

    public BuildingSpawnEvent(System.Type _buildingType)
    {
        // Stores the building Type inside a TypeWrapper, which the BuildingType property exposes
        // for reading and replacing.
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
