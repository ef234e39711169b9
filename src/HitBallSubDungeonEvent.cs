/// <summary>
/// Carries the EnemyBase actor for the ball sub-dungeon, with storeEvent off.
/// </summary>
public class HitBallSubDungeonEvent : GameEvent
{
    public EnemyBase actor;

    public HitBallSubDungeonEvent(EnemyBase _actor)
    {
        actor = _actor;
        storeEvent = false;
    }
}
