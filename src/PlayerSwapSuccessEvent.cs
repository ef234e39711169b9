/// <summary>
/// Pairs the player with the EnemyBase target of a successful swap.
/// </summary>
public class PlayerSwapSuccessEvent : GameEvent
{
    public EnemyBase target;
    public PlayerObject player;

    public PlayerSwapSuccessEvent(PlayerObject _player, EnemyBase _target)
    {
        player = _player;
        target = _target;
    }
}
