/// <summary>
/// Carries no data; its constructor only sets storeEvent to false.
/// </summary>
public class UIShowKingdomEvent : GameEvent
{
    public UIShowKingdomEvent()
    {
        storeEvent = false;
    }
}
