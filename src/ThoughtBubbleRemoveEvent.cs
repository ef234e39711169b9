/// <summary>
/// Carries no player or enemy; its constructor only sets storeEvent to false.
/// </summary>
public class ThoughtBubbleRemoveEvent : GameEvent
{
    public ThoughtBubbleRemoveEvent()
    {
        storeEvent = false;
    }
}
