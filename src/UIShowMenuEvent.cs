/// <summary>
/// Has an empty constructor and no fields, so storeEvent keeps its base value.
/// </summary>
public class UIShowMenuEvent : GameEvent
{
    public UIShowMenuEvent()
    {
    }
}
