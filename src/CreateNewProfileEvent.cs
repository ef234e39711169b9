/// <summary>
/// Holds a new profile name, either read once from a TextInput when built or passed in directly as
/// a string.
/// </summary>
public class CreateNewProfileEvent : GameEvent
{
    public string profileName;

    public CreateNewProfileEvent(TextInput _input)
    {
        profileName = _input.GetText();
    }

    public CreateNewProfileEvent(string _input)
    {
        profileName = _input;
    }
}
