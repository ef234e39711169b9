/// <summary>
/// Carries the actor plus a HalflingQuestState; the one-argument constructor defaults the state to
/// start, the two-argument one takes it from the caller, and both turn storeEvent off.
/// </summary>
public class FindHalflingsEvent : GameEvent
{
    public EnemyBase actor;
    public HalflingQuestState state;

    public FindHalflingsEvent(EnemyBase _actor)
    {
        actor = _actor;
        state = HalflingQuestState.start;
        storeEvent = false;
    }

    public FindHalflingsEvent(EnemyBase _actor, HalflingQuestState _state)
    {
        actor = _actor;
        state = _state;
        storeEvent = false;
    }

    public override string ToString()
    {
        return base.ToString() + "found the halflings ";
    }
}
