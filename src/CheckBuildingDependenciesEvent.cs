/// <summary>
/// tells a building to chec for dependencies
/// </summary>
public class CheckBuildingDependenciesEvent : GameEvent
{
    #region Fields

    public BuildingBase building;

    #endregion

    #region Methods

    public CheckBuildingDependenciesEvent(BuildingBase _building)
    {
        this.building = _building;
        storeEvent = false;

    }

    #endregion
}
