/// <summary>
/// Carries the EnemyBase actor for this sub-dungeon, with storeEvent turned off.
/// </summary>
public class BankSubDungeonEvent : GameEvent
{
    public EnemyBase actor;

    public BankSubDungeonEvent(EnemyBase _actor)
    {
        actor = _actor;
        storeEvent = false;
    }
}
