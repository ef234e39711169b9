/// <summary>
/// On any attack, health or mana pickup, it registers a fresh ManaStrengthHandler with arguments 2
/// and false, so each pickup adds another handler rather than reusing one.
/// </summary>
public class ChargeAttackPickupHandler : GameEventHandler {
    public ChargeAttackPickupHandler()
        : base((int)GameEventPriority.Level4_PickupResult) {
        typeList.Add(typeof(AttackPickupEvent));
        typeList.Add(typeof(HealthPickupEvent));
        typeList.Add(typeof(ManaPickupEvent));
    }

	public virtual  void ProcessGameEvent( AttackPickupEvent _event) {
		EventManager.AddHandler (new ManaStrengthHandler (2, false));

	}
	public virtual  void ProcessGameEvent( HealthPickupEvent _event) {
		EventManager.AddHandler (new ManaStrengthHandler (2, false));

	}
	public virtual  void ProcessGameEvent( ManaPickupEvent _event) {
		EventManager.AddHandler (new ManaStrengthHandler (2, false));
	}
}
