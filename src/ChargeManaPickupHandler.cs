/// <summary>
/// On any attack, health or mana pickup, it queues a PlayerManaEvent of 2 for the player, whatever
/// the pickup type.
/// </summary>
public class ChargeManaPickupHandler : GameEventHandler {
    public ChargeManaPickupHandler()
        : base((int)GameEventPriority.Level4_PickupResult) {
        typeList.Add(typeof(AttackPickupEvent));
        typeList.Add(typeof(HealthPickupEvent));
        typeList.Add(typeof(ManaPickupEvent));
    }

	public virtual  void ProcessGameEvent( AttackPickupEvent _event) {
		EventManager.AddEvent (new PlayerManaEvent (GameManager.player, 2));
		
	}
	public virtual  void ProcessGameEvent( HealthPickupEvent _event) {
		EventManager.AddEvent (new PlayerManaEvent (GameManager.player, 2));
		
	}
	public virtual  void ProcessGameEvent( ManaPickupEvent _event) {
		EventManager.AddEvent (new PlayerManaEvent (GameManager.player, 2));
	}
}
