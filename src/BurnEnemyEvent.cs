/// <summary>
/// Pairs a player with an enemy for a burn, and sets storeEvent to false.
/// </summary>
public class BurnEnemyEvent : GameEvent
{
    public PlayerObject player;
    public EnemyBase enemy;

    public BurnEnemyEvent(PlayerObject _player, EnemyBase _enemy)
    {
        player = _player;
        enemy = _enemy;
        storeEvent = false;
    }
}
