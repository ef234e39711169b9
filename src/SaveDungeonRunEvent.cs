/// <summary>
/// Pairs a profile name with the DungeonRunSaveData to save for it, with storeEvent turned off.
/// </summary>
public class SaveDungeonRunEvent : GameEvent
{
    public string profileName;
    public DungeonRunSaveData dungeonRunData;

    public SaveDungeonRunEvent(string _profileName, DungeonRunSaveData _dungeonRunData)
    {
        profileName = _profileName;
        dungeonRunData = _dungeonRunData;
        storeEvent = false;
    }
}
