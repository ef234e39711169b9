/// <summary>
/// Reports a finished kingdom save; allSaves is false unless the bool constructor passes true, and
/// storeEvent is off either way.
/// </summary>
public class SaveKingdomCompleteEvent : GameEvent
{
    public bool allSaves;

    public SaveKingdomCompleteEvent()
    {
        allSaves = false;
        storeEvent = false;
    }

    public SaveKingdomCompleteEvent(bool _allSaves)
    {
        allSaves = _allSaves;
        storeEvent = false;
    }
}
