/// <summary>
/// Carries the EnemyBase actor involved; storeEvent stays at GameEvent's default.
/// </summary>
public class SolitudeEnlightEvent : GameEvent
{
    public EnemyBase actor;

    public SolitudeEnlightEvent(EnemyBase _actor)
    {
        actor = _actor;
    }
}
