/// <summary>
/// Carries the EnemyBase actor found, with storeEvent turned off; ToString appends a fixed phrase.
/// </summary>
public class FindWitchEvent : GameEvent
{
    public EnemyBase actor;

    public FindWitchEvent(EnemyBase _actor)
    {
        actor = _actor;
        storeEvent = false;
    }

    public override string ToString()
    {
        return base.ToString() + "found Witch ";
    }
}
