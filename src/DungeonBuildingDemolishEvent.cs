/// <summary>
/// tells all descriptor panels with the name passed in to demolish without giving any credit back.
/// This is an internal event in the dungeon. build and demolish events destined for the prep level
/// are completely seperate
/// </summary>
public class DungeonBuildingDemolishEvent : GameEvent
{
    #region Fields

    /// <summary>
    /// A raw Type, kept apart from the prep-level building events.
    /// </summary>
    public System.Type dungeonBuildingType;

    #endregion

    #region Methods

    public DungeonBuildingDemolishEvent(System.Type _dungeonBuildingType)
    {
        this.dungeonBuildingType = _dungeonBuildingType;
        storeEvent = false;
    }

    #endregion
}
