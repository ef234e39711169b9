/// <summary>
/// Carries the player and enemy for a dodge thought bubble, and sets storeEvent to false.
/// </summary>
public class ThoughtBubbleDodgeEvent : GameEvent
{
    public PlayerObject player;
    public EnemyBase enemy;

    public ThoughtBubbleDodgeEvent(PlayerObject _player, EnemyBase _enemy)
    {
        player = _player;
        enemy = _enemy;
        storeEvent = false;
    }
}
