/// <summary>
/// Carries the player and enemy for a lower-resist thought bubble; storeEvent is set to false.
/// </summary>
public class ThoughtBubbleLowerResistEvent : GameEvent
{
    public PlayerObject player;
    public EnemyBase enemy;

    public ThoughtBubbleLowerResistEvent(PlayerObject _player, EnemyBase _enemy)
    {
        player = _player;
        enemy = _enemy;
        storeEvent = false;
    }
}
