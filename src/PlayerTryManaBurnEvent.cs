/// <summary>
/// Pairs a player with the EnemyBase whose mana burn might land; storeEvent stays default, and
/// ToString appends a risk phrase.
/// </summary>
public class PlayerTryManaBurnEvent : GameEvent
{
    public PlayerObject player;
    public EnemyBase enemy;

    public PlayerTryManaBurnEvent(PlayerObject _player, EnemyBase _enemy)
    {
        player = _player;
        enemy = _enemy;
    }

    public override string ToString()
    {
        return base.ToString() + " Player at risk of mana burn. ";
    }
}
