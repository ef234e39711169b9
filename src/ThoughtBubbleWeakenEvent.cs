/// <summary>
/// Carries the player and enemy for a weaken thought bubble, and sets storeEvent to false.
/// </summary>
public class ThoughtBubbleWeakenEvent : GameEvent
{
    public PlayerObject player;
    public EnemyBase enemy;

    public ThoughtBubbleWeakenEvent(PlayerObject _player, EnemyBase _enemy)
    {
        player = _player;
        enemy = _enemy;
        storeEvent = false;
    }
}
