/// <summary>
/// Carries a puzzle's QuestTrigger; storeEvent is left at GameEvent's default.
/// </summary>
public class TaurogPuzzleEvent : GameEvent
{
    public QuestTrigger item;

    public TaurogPuzzleEvent(QuestTrigger _item)
    {
        item = _item;
    }
}
