/// <summary>
/// Carries only the name of the profile to load; storeEvent stays default.
/// </summary>
public class LoadProfileEvent : GameEvent
{
    public string profileName;

    public LoadProfileEvent(string _profileName)
    {
        profileName = _profileName;
    }
}
