/// <summary>
/// Carries the player and enemy for a mana-burn thought bubble; storeEvent is set to false.
/// </summary>
public class ThoughtBubbleManaBurnEvent : GameEvent
{
    public PlayerObject player;
    public EnemyBase enemy;

    public ThoughtBubbleManaBurnEvent(PlayerObject _player, EnemyBase _enemy)
    {
        player = _player;
        enemy = _enemy;
        storeEvent = false;
    }
}
