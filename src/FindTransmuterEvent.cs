/// <summary>
/// Carries the EnemyBase actor found; storeEvent keeps its default, and ToString appends a phrase.
/// </summary>
public class FindTransmuterEvent : GameEvent
{
    public EnemyBase actor;

    public FindTransmuterEvent(EnemyBase _actor)
    {
        actor = _actor;
    }

    public override string ToString()
    {
        return base.ToString() + "found the transmuter ";
    }
}
