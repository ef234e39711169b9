/// <summary>
/// Pairs a profile name with an int orderStamp for a save made out of sequence.
/// </summary>
public class SaveKingdomOutOfOrderEvent : GameEvent
{
    public string profileName;
    public int orderStamp;

    public SaveKingdomOutOfOrderEvent(string _profileName, int _orderStamp)
    {
        profileName = _profileName;
        orderStamp = _orderStamp;
    }
}
