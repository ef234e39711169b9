/// <summary>
/// Carries no data; ToString appends a note that the strike blessing was removed.
/// </summary>
public class RemoveConsecrateEvent : GameEvent
{
    public RemoveConsecrateEvent()
    {
    }

    public override string ToString()
    {
        return base.ToString() + " Strike blessing removed.";
    }
}
