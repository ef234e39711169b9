/// <summary>
/// tells all dscriptor panels with the name passed in to Build without charging any money.
/// This is an internal event in the dungeon. build and demolish events destined for the prep level
/// are completely seperate
/// </summary>
public class DungeonBuildingSpawnEvent : GameEvent
{
    #region Fields

    /// <summary>
    /// A raw Type, kept apart from the prep-level spawn event.
    /// </summary>
    public System.Type dungeonBuildingType;

    #endregion

    #region Methods

    public DungeonBuildingSpawnEvent(System.Type _dungeonBuildingType)
    {
        this.dungeonBuildingType = _dungeonBuildingType;
        storeEvent = false;
    }

    #endregion
}
