/// <summary>
/// On any attack, health or mana pickup, it queues a player heal of twice the player's level, so a
/// level 5 player gains 10 per pickup.
/// </summary>
public class ChargeHealthPickupHandler : GameEventHandler {
    public ChargeHealthPickupHandler()
        : base((int)GameEventPriority.Level4_PickupResult) {
        typeList.Add(typeof(AttackPickupEvent));
        typeList.Add(typeof(HealthPickupEvent));
        typeList.Add(typeof(ManaPickupEvent));
    }

	public virtual  void ProcessGameEvent( AttackPickupEvent _event) {
		EventManager.AddEvent (new PlayerHealthEvent (GameManager.player, GameManager.player.Level * 2));

	}
	public virtual  void ProcessGameEvent( HealthPickupEvent _event) {
		EventManager.AddEvent (new PlayerHealthEvent (GameManager.player, GameManager.player.Level * 2));
		
	}
	public virtual  void ProcessGameEvent( ManaPickupEvent _event) {
		EventManager.AddEvent (new PlayerHealthEvent (GameManager.player, GameManager.player.Level * 2));
	}
}
