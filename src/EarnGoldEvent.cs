/// <summary>
/// Carries a player and an integer gold amount; storeEvent keeps its base value.
/// </summary>
public class EarnGoldEvent : GameEvent
{
    public PlayerObject player;
    public int amount;

    public EarnGoldEvent(PlayerObject _player, int _amount)
    {
        player = _player;
        amount = _amount;
    }
}
