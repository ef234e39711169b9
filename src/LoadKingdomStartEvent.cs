/// <summary>
/// Carries only the profile name whose kingdom load begins; storeEvent stays default.
/// </summary>
public class LoadKingdomStartEvent : GameEvent
{
    public string profileName;

    public LoadKingdomStartEvent(string _profileName)
    {
        profileName = _profileName;
    }
}
