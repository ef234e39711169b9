/// <summary>
/// Requests a random quest reset; forceReroll is false unless the bool constructor passes true.
/// </summary>
public class ResetRandomQuestEvent : GameEvent
{
    public bool forceReroll;

    /// <summary>
    /// Parameterless form, equivalent to passing false to the other constructor.
    /// </summary>
    public ResetRandomQuestEvent()
    {
        forceReroll = false;
    }

    public ResetRandomQuestEvent(bool _forceReroll)
    {
        forceReroll = _forceReroll;
    }

    public override string ToString()
    {
        return base.ToString() + " setting quest to incomplete, and changing parameters!! ";
    }
}
