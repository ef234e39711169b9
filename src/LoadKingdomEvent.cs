/// <summary>
/// Pairs a profile name with save data held as a raw string, not a SaveData object.
/// </summary>
public class LoadKingdomEvent : GameEvent
{
    public string profileName;
    public string saveData;

    public LoadKingdomEvent(string _profileName, string _saveData)
    {
        profileName = _profileName;
        saveData = _saveData;
    }
}
