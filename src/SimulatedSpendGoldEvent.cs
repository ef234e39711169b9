/// <summary>
/// Carries a player and an integer gold amount; storeEvent keeps whatever value the base assigns.
/// </summary>
public class SimulatedSpendGoldEvent : GameEvent
{
    public PlayerObject player;
    public int amount;

    public SimulatedSpendGoldEvent(PlayerObject _player, int _amount)
    {
        player = _player;
        amount = _amount;
    }
}
