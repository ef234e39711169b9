/// <summary>
/// Carries the EnemyBase actor found; storeEvent keeps its default, and ToString appends a phrase.
/// </summary>
public class FindCrusaderEvent : GameEvent
{
    public EnemyBase actor;

    public FindCrusaderEvent(EnemyBase _actor)
    {
        actor = _actor;
    }

    public override string ToString()
    {
        return base.ToString() + "found the crusader ";
    }
}
