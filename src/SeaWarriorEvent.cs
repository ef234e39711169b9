/// <summary>
/// Carries the EnemyBase actor met, with storeEvent turned off; ToString appends an encounter
/// phrase.
/// </summary>
public class SeaWarriorEvent : GameEvent
{
    public EnemyBase actor;

    public SeaWarriorEvent(EnemyBase _actor)
    {
        actor = _actor;
        storeEvent = false;
    }

    public override string ToString()
    {
        return base.ToString() + "encountered sea warrior ";
    }
}
