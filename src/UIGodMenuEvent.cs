/// <summary>
/// Carries the god whose menu is meant, and sets storeEvent to false.
/// </summary>
public class UIGodMenuEvent : GameEvent
{
    public GodBase god;

    public UIGodMenuEvent(GodBase _god)
    {
        god = _god;
        storeEvent = false;
    }
}
