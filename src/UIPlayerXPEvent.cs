/// <summary>
/// Holds the old and new XP in private fields that only the constructor sets.
/// </summary>
public class UIPlayerXPEvent : GameEvent
{
    private int oldXP;
    private int newXP;

    public UIPlayerXPEvent(int _oldXP, int _newXP)
    {
        oldXP = _oldXP;
        newXP = _newXP;
        storeEvent = false;
    }
}
