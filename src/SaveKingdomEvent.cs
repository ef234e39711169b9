/// <summary>
/// Carries only the name of the profile whose kingdom is saved.
/// </summary>
public class SaveKingdomEvent : GameEvent
{
    public string profileName;

    public SaveKingdomEvent(string _profileName)
    {
        profileName = _profileName;
    }
}
