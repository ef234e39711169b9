/// <summary>
/// Carries the EnemyBase actor spoken to; storeEvent keeps its default, and ToString appends a
/// phrase.
/// </summary>
public class PaladinBronzeSpeakEvent : GameEvent
{
    public EnemyBase actor;

    public PaladinBronzeSpeakEvent(EnemyBase _actor)
    {
        actor = _actor;
    }

    public override string ToString()
    {
        return base.ToString() + "spoke to bronze vampire ";
    }
}
