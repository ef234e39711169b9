/// <summary>
/// Carries the EnemyBase actor met, with storeEvent turned off; ToString appends an encounter
/// phrase.
/// </summary>
public class MarwoodEvent : GameEvent
{
    public EnemyBase actor;

    public MarwoodEvent(EnemyBase _actor)
    {
        actor = _actor;
        storeEvent = false;
    }

    public override string ToString()
    {
        return base.ToString() + "encountered Marwood ";
    }
}
