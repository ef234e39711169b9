/// <summary>
/// Records non-combat damage, an otherDamage flag, and the player's health as read when the event
/// is built.
/// </summary>
public class PlayerNonCombatDamageEvent : GameEvent
{
    public int damage;
    public int finalPlayerHealth;
    public PlayerObject player;
    public bool otherDamage;

    public PlayerNonCombatDamageEvent(PlayerObject _player, int _damage, bool _otherDamage)
    {
        player = _player;
        damage = _damage;
        otherDamage = _otherDamage;
        // Reads Health at construction time, so the value is whatever the caller has set by then,
        // and a null player throws.
        finalPlayerHealth = player.Health;
    }

    public override string ToString()
    {
        return base.ToString() + " (Damage: " + damage + ", non-combat)";
    }
}
