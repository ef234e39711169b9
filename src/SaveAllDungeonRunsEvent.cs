/// <summary>
/// Carries the profile whose dungeon runs all get saved; storeEvent stays default.
/// </summary>
public class SaveAllDungeonRunsEvent : GameEvent
{
    public string profileName;

    public SaveAllDungeonRunsEvent(string _profileName)
    {
        profileName = _profileName;
    }
}
