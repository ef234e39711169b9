/// <summary>
/// Payload-free refresh signal; storeEvent stays at GameEvent's default.
/// </summary>
public class MultiQuestRefreshEvent : GameEvent
{
    public MultiQuestRefreshEvent()
    {
    }
}
