/// <summary>
/// Carries a player's mana before and after a change, both supplied by the caller; storeEvent is
/// set to false.
/// </summary>
public class UIUpdatePlayerManaEvent : GameEvent
{
    public int oldMana;
    public int newMana;
    public PlayerObject player;

    public UIUpdatePlayerManaEvent(PlayerObject _player, int _oldMana, int _newMana)
    {
        player = _player;
        oldMana = _oldMana;
        newMana = _newMana;
        storeEvent = false;
    }
}
