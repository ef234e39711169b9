/// <summary>
/// Bundles a profile name with the ProfilePanel and DDGameObject button it came from, so one
/// handler gets all three; storeEvent is turned off.
/// </summary>
public class DeleteProfileEvent : GameEvent
{
    public string profileName;

    public ProfilePanel panel;

    public DDGameObject profileButton;

    public DeleteProfileEvent(string _profileName, ProfilePanel _panel, DDGameObject _profileButton)
    {
        profileName = _profileName;
        panel = _panel;
        profileButton = _profileButton;
        storeEvent = false;
    }
}
