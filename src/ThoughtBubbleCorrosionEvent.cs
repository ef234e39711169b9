/// <summary>
/// Carries the player and enemy for a corrosion thought bubble, and sets storeEvent to false.
/// </summary>
public class ThoughtBubbleCorrosionEvent : GameEvent
{
    public PlayerObject player;
    public EnemyBase enemy;

    public ThoughtBubbleCorrosionEvent(PlayerObject _player, EnemyBase _enemy)
    {
        player = _player;
        enemy = _enemy;
        storeEvent = false;
    }
}
