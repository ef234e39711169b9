/// <summary>
/// Carries the EnemyBase actor spoken to, with storeEvent off; ToString appends a gatekeeper
/// phrase.
/// </summary>
public class NagaCitySpeakEvent : GameEvent
{
    public EnemyBase actor;

    public NagaCitySpeakEvent(EnemyBase _actor)
    {
        actor = _actor;
        storeEvent = false;
    }

    public override string ToString()
    {
        return base.ToString() + "spoke to naga arena gatekeeper ";
    }
}
