/// <summary>
/// Pairs a player with an enemy for a burn removal, and sets storeEvent to false.
/// </summary>
public class BurnRemoveEvent : GameEvent
{
    public PlayerObject player;
    public EnemyBase enemy;

    public BurnRemoveEvent(PlayerObject _player, EnemyBase _enemy)
    {
        player = _player;
        enemy = _enemy;
        storeEvent = false;
    }
}
