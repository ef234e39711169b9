/// <summary>
/// Carries the player and enemy for a petrify thought bubble, and sets storeEvent to false.
/// </summary>
public class ThoughtBubblePetrifyEvent : GameEvent
{
    public PlayerObject player;
    public EnemyBase enemy;

    public ThoughtBubblePetrifyEvent(PlayerObject _player, EnemyBase _enemy)
    {
        player = _player;
        enemy = _enemy;
        storeEvent = false;
    }
}
