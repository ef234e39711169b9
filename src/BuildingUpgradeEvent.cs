/// <summary>
/// Tells the gamescreen to upgrade an existing building
/// </summary>
public class BuildingUpgradeEvent : GameEvent
{
    #region Fields

    public TypeWrapper buildingType ;

    #endregion

    #region Methods

    /// <summary>
    /// Leaves buildingType null and does not touch storeEvent, which only the Type constructor
    /// clears.
    /// </summary>
    public BuildingUpgradeEvent()
    {

    }
	
	public BuildingUpgradeEvent(System.Type _buildingType)
    {
        // Wraps the Type in a TypeWrapper, which BuildingType then reads and replaces.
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
