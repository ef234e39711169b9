/// <summary>
/// Pairs the player who lost life with the EnemyBase responsible; storeEvent stays default, and
/// ToString appends a space-led phrase.
/// </summary>
public class PlayerLifeStolenEvent : GameEvent
{
    public PlayerObject player;
    public EnemyBase enemy;

    public PlayerLifeStolenEvent(PlayerObject _player, EnemyBase _enemy)
    {
        player = _player;
        enemy = _enemy;
    }

    public override string ToString()
    {
        return base.ToString() + " Player life stolen";
    }
}
