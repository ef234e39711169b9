/// <summary>
/// Carries the EnemyBase actor for this sub-dungeon, with storeEvent turned off.
/// </summary>
public class PenMageSubDungeonEvent : GameEvent
{
    public EnemyBase actor;

    public PenMageSubDungeonEvent(EnemyBase _actor)
    {
        actor = _actor;
        storeEvent = false;
    }
}
