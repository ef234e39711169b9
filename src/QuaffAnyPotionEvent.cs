/// <summary>
/// Carries the potion item that was quaffed; storeEvent keeps its base value.
/// </summary>
public class QuaffAnyPotionEvent : GameEvent
{
    public PotionBaseItem item;

    public QuaffAnyPotionEvent(PotionBaseItem _item)
    {
        item = _item;
    }
}
