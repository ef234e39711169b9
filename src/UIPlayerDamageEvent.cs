/// <summary>
/// Carries the player that took damage, and sets storeEvent to false.
/// </summary>
public class UIPlayerDamageEvent : GameEvent
{
    public PlayerObject player;

    public UIPlayerDamageEvent(PlayerObject _player)
    {
        player = _player;
        storeEvent = false;
    }
}
