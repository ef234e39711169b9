/// <summary>
/// Carries the player whose conversion display is updated, and sets storeEvent to false.
/// </summary>
public class UIUpdatePlayerConversionEvent : GameEvent
{
    public PlayerObject player;

    public UIUpdatePlayerConversionEvent(PlayerObject _player)
    {
        player = _player;
        storeEvent = false;
    }
}
