/// <summary>
/// Carries a puzzle's QuestTrigger; storeEvent is left at GameEvent's default.
/// </summary>
public class GodPuzzleEvent : GameEvent
{
    public QuestTrigger item;

    public GodPuzzleEvent(QuestTrigger _item)
    {
        item = _item;
    }
}
