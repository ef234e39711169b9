/// <summary>
/// Carries the actor plus a GoblinQuestState; the one-argument constructor defaults the state to
/// start, the two-argument one takes it from the caller, and both turn storeEvent off.
/// </summary>
public class FindGoblinsEvent : GameEvent
{
    public EnemyBase actor;
    public GoblinQuestState state;

    public FindGoblinsEvent(EnemyBase _actor)
    {
        actor = _actor;
        state = GoblinQuestState.start;
        storeEvent = false;
    }

    public FindGoblinsEvent(EnemyBase _actor, GoblinQuestState _state)
    {
        actor = _actor;
        state = _state;
        storeEvent = false;
    }

    public override string ToString()
    {
        return base.ToString() + "found the goblins ";
    }
}
