/// <summary>
/// tells a building to chec for dependencies
/// </summary>
public class CheckBuildingDependenciesEvent : GameEvent
{
    #region Fields

    /// <summary>
    /// Despite its name, this field holds a BuildingBase instance, not a Type.
    /// </summary>
    public BuildingBase buildingType;

    #endregion

    #region Methods

    public CheckBuildingDependenciesEvent(BuildingBase _buildingType)
    {
        this.buildingType = _buildingType;
        storeEvent = false;

    }

    #endregion
}
