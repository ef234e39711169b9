/// <summary>
/// Pairs a player with the EnemyBase attempting corrosion; storeEvent stays default, and ToString
/// appends a phrase.
/// </summary>
public class PlayerTryCorrosionEvent : GameEvent
{
    public PlayerObject player;
    public EnemyBase enemy;

    public PlayerTryCorrosionEvent(PlayerObject _player, EnemyBase _enemy)
    {
        player = _player;
        enemy = _enemy;
    }

    public override string ToString()
    {
        return base.ToString() + " Player corroded. ";
    }
}
