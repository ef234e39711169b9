/// <summary>
/// Records a signed health change with the player's Health as read at construction; a null player
/// throws.
/// </summary>
public class RecordPlayerHealthEvent : GameEvent
{
    public int currentHealth;
    public int healthChange;
    public PlayerObject player;

    public RecordPlayerHealthEvent(PlayerObject _player, int _healthChange)
    {
        player = _player;
        // Snapshot at construction; e.g. Health 20 and change -5 prints "-5 Health (from 20)".
        currentHealth = _player.Health;
        healthChange = _healthChange;
    }

    public override string ToString()
    {
        return base.ToString() + " " + healthChange + " Health (from " + currentHealth + ")";
    }
}
