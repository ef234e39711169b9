/// <summary>
/// Pairs a player with the EnemyBase whose poison might land; storeEvent stays default, and
/// ToString appends a risk phrase.
/// </summary>
public class PlayerTryPoisonEvent : GameEvent
{
    public PlayerObject player;
    public EnemyBase enemy;

    public PlayerTryPoisonEvent(PlayerObject _player, EnemyBase _enemy)
    {
        player = _player;
        enemy = _enemy;
    }

    public override string ToString()
    {
        return base.ToString() + " Player at risk of poison. ";
    }
}
