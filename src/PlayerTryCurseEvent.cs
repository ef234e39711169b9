/// <summary>
/// Pairs a player with the EnemyBase attempting a curse; ToString marks it as an attempt, and
/// storeEvent stays default.
/// </summary>
public class PlayerTryCurseEvent : GameEvent
{
    public PlayerObject player;
    public EnemyBase enemy;

    public PlayerTryCurseEvent(PlayerObject _player, EnemyBase _enemy)
    {
        player = _player;
        enemy = _enemy;
    }

    public override string ToString()
    {
        return base.ToString() + " Player cursed (attempt). ";
    }
}
