/// <summary>
/// Tells the slots linked to an existing building to set themselves up
/// </summary>
public class BuildingSetupEvent : GameEvent
{
    #region Fields

    /// <summary>
    /// Carries the building instance itself rather than its type.
    /// </summary>
    public BuildingBase building;

    #endregion

    #region Methods

    public BuildingSetupEvent(BuildingBase _building)
    {
        this.building = _building;
        storeEvent = false;

    }

    #endregion
}
