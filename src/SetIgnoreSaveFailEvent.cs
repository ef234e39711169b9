/// <summary>
/// Carries one ignore flag for save failures, with storeEvent turned off.
/// </summary>
public class SetIgnoreSaveFailEvent : GameEvent
{
    public bool ignore;

    public SetIgnoreSaveFailEvent(bool _ignore)
    {
        ignore = _ignore;
        storeEvent = false;
    }
}
