/// <summary>
/// Reports a finished run save by its runGuid string, with storeEvent off.
/// </summary>
public class SaveDungeonRunCompleteEvent : GameEvent
{
    public string runGuid;

    public SaveDungeonRunCompleteEvent(string _runGuid)
    {
        runGuid = _runGuid;
        storeEvent = false;
    }
}
