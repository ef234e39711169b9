/// <summary>
/// Carries the player and enemy for a poison thought bubble, and sets storeEvent to false.
/// </summary>
public class ThoughtBubblePoisonEvent : GameEvent
{
    public PlayerObject player;
    public EnemyBase enemy;

    public ThoughtBubblePoisonEvent(PlayerObject _player, EnemyBase _enemy)
    {
        player = _player;
        enemy = _enemy;
        storeEvent = false;
    }
}
