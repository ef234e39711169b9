/// <summary>
/// Carries the EnemyBase actor that leads to the arena, with storeEvent off; ToString appends a
/// travel phrase.
/// </summary>
public class NagaCityTravelEvent : GameEvent
{
    public EnemyBase actor;

    public NagaCityTravelEvent(EnemyBase _actor)
    {
        actor = _actor;
        storeEvent = false;
    }

    public override string ToString()
    {
        return base.ToString() + "travelled to naga arena ";
    }
}
