/// <summary>
/// Carries the actor plus a GnomeQuestState; the one-argument constructor defaults the state to
/// start, the two-argument one takes it from the caller, and both turn storeEvent off.
/// </summary>
public class FindGnomesEvent : GameEvent
{
    public EnemyBase actor;
    public GnomeQuestState state;

    public FindGnomesEvent(EnemyBase _actor)
    {
        actor = _actor;
        state = GnomeQuestState.start;
        storeEvent = false;
    }

    public FindGnomesEvent(EnemyBase _actor, GnomeQuestState _state)
    {
        actor = _actor;
        state = _state;
        storeEvent = false;
    }

    public override string ToString()
    {
        return base.ToString() + "found the gnomes ";
    }
}
