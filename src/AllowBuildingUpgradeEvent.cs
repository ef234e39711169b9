/// <summary>
/// Allows a dependent building to be upgraded
/// </summary>
public class AllowBuildingUpgradeEvent : GameEvent
{
    #region Fields

    /// <summary>
    /// A raw System.Type, not a TypeWrapper as in the other building events.
    /// </summary>
    public System.Type buildingType;

    #endregion

    #region Methods

    public AllowBuildingUpgradeEvent(System.Type _buildingType)
    {
        this.buildingType = _buildingType;
        storeEvent = false;

    }

    #endregion
}
