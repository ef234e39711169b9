/// <summary>
/// Carries the EnemyBase actor found; storeEvent keeps its default, and ToString appends a phrase.
/// </summary>
public class FindTinkerEvent : GameEvent
{
    public EnemyBase actor;

    public FindTinkerEvent(EnemyBase _actor)
    {
        actor = _actor;
    }

    public override string ToString()
    {
        return base.ToString() + "found the tinker ";
    }
}
