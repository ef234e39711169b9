/// <summary>
/// Asks for a profile's dungeon runs by name, with storeEvent turned off.
/// </summary>
public class LoadDungeonRunsEvent : GameEvent
{
    public string profileName;

    public LoadDungeonRunsEvent(string _profileName)
    {
        profileName = _profileName;
        storeEvent = false;
    }
}
