/// <summary>
/// Records a piety change for a player together with the piety the player had when the event was
/// built, and flags whether the change is a boon cost. ToString reports the change and that
/// starting value.
/// </summary>
public class PlayerPietyEvent : GameEvent
{
    public PlayerObject player;
    public int currentPiety;
    public int pietyChange;
    public bool isBoonCost;

    public PlayerPietyEvent(PlayerObject _player, int _pietychange)
    {
        player = _player;
        // Copies the player's Piety at construction time, so later changes to the player don't
        // alter it; a null player throws here.
        currentPiety = player.Piety;
        pietyChange = _pietychange;
        isBoonCost = false;
    }

    /// <summary>
    /// Same as the two-argument form except that the caller supplies isBoonCost; the other form
    /// always sets it to false.
    /// </summary>
    public PlayerPietyEvent(PlayerObject _player, int _pietychange, bool _isBoonCost)
    {
        player = _player;
        currentPiety = player.Piety;
        pietyChange = _pietychange;
        isBoonCost = _isBoonCost;
    }

    public override string ToString()
    {
        // For example, a change of 5 from a snapshot of 10 gives "... get 5 piety (from 10)".
        return base.ToString() + " get " + pietyChange + " piety (from " + currentPiety + ")";
    }
}
