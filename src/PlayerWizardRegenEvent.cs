/// <summary>
/// Carries the player for a regeneration step; storeEvent stays default.
/// </summary>
public class PlayerWizardRegenEvent : GameEvent
{
    public PlayerObject player;

    public PlayerWizardRegenEvent(PlayerObject _player)
    {
        player = _player;
    }
}
