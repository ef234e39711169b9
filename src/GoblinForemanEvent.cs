/// <summary>
/// Carries the EnemyBase actor spoken to; storeEvent keeps its default, and ToString appends a
/// phrase.
/// </summary>
public class GoblinForemanEvent : GameEvent
{
    public EnemyBase actor;

    public GoblinForemanEvent(EnemyBase _actor)
    {
        actor = _actor;
    }

    public override string ToString()
    {
        return base.ToString() + "spoke to foreman ";
    }
}
