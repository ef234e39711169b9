/// <summary>
/// Pairs the poisoned player with the EnemyBase that caused it; storeEvent stays default, and
/// ToString appends a phrase.
/// </summary>
public class PlayerPoisonedEvent : GameEvent
{
    public PlayerObject player;
    public EnemyBase enemy;

    public PlayerPoisonedEvent(PlayerObject _player, EnemyBase _enemy)
    {
        player = _player;
        enemy = _enemy;
    }

    public override string ToString()
    {
        return base.ToString() + " Player poisoned. ";
    }
}
