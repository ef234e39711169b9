/// <summary>
/// Pairs a profile name with the gold lost on a run restart.
/// </summary>
public class SaveRunRestartEvent : GameEvent
{
    public string profileName;
    public int goldLoss;

    public SaveRunRestartEvent(string _profileName, int _goldLoss)
    {
        profileName = _profileName;
        goldLoss = _goldLoss;
    }
}
