/// <summary>
/// Carries a player's health before and after a change. Both values come from the caller rather
/// than from the player, and storeEvent is set to false.
/// </summary>
public class UIUpdatePlayerHealthEvent : GameEvent
{
    public int oldHealth;
    public int newHealth;
    public PlayerObject player;

    public UIUpdatePlayerHealthEvent(PlayerObject _player, int _oldHealth, int _newHealth)
    {
        player = _player;
        oldHealth = _oldHealth;
        newHealth = _newHealth;
        storeEvent = false;
    }
}
