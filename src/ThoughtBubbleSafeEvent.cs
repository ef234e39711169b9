/// <summary>
/// Carries the player and enemy for a safe thought bubble, and sets storeEvent to false.
/// </summary>
public class ThoughtBubbleSafeEvent : GameEvent
{
    public PlayerObject player;
    public EnemyBase enemy;

    public ThoughtBubbleSafeEvent(PlayerObject _player, EnemyBase _enemy)
    {
        player = _player;
        enemy = _enemy;
        storeEvent = false;
    }
}
