/// <summary>
/// Pairs a profile name with an already built SaveData object to load instead.
/// </summary>
public class LoadAlternateSaveEvent : GameEvent
{
    public string profileName;
    public SaveData saveData;

    public LoadAlternateSaveEvent(string _profileName, SaveData _saveData)
    {
        profileName = _profileName;
        saveData = _saveData;
    }
}
