/// <summary>
/// Carries the player and enemy for a death thought bubble, and sets storeEvent to false.
/// </summary>
public class ThoughtBubbleDeathEvent : GameEvent
{
    public PlayerObject player;
    public EnemyBase enemy;

    public ThoughtBubbleDeathEvent(PlayerObject _player, EnemyBase _enemy)
    {
        player = _player;
        enemy = _enemy;
        storeEvent = false;
    }
}
