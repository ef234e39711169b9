/// <summary>
/// Carries the player and enemy for a victory thought bubble, and sets storeEvent to false.
/// </summary>
public class ThoughtBubbleVictoryEvent : GameEvent
{
    public PlayerObject player;
    public EnemyBase enemy;

    public ThoughtBubbleVictoryEvent(PlayerObject _player, EnemyBase _enemy)
    {
        player = _player;
        enemy = _enemy;
        storeEvent = false;
    }
}
