/// <summary>
/// Records a signed mana change together with the player's mana as read when the event is built.
/// </summary>
public class PlayerManaEvent : GameEvent
{
    public PlayerObject player;
    public int currentMana;
    public int manaChange;

    public PlayerManaEvent(PlayerObject _player, int _manaChange)
    {
        player = _player;
        // Snapshot taken at construction, so a null player throws here; e.g. Mana 10 and change -3
        // prints "-3 Mana (from 10)".
        currentMana = player.Mana;
        manaChange = _manaChange;
    }

    public override string ToString()
    {
        return base.ToString() + " " + manaChange + " Mana (from " + currentMana + ")";
    }
}
