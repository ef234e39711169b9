/// <summary>
/// Carries a scrolling group and an integer amount; storeEvent keeps its base value.
/// </summary>
public class UIScrollEvent : GameEvent
{
    public ScrollingGroup group;
    public int amount;

    public UIScrollEvent(ScrollingGroup _group, int _amount)
    {
        group = _group;
        amount = _amount;
    }
}
