/// <summary>
/// Carries the quest for a new toast, and sets storeEvent to false.
/// </summary>
public class UIToastQuestAddEvent : GameEvent
{
    public QuestBase quest;

    public UIToastQuestAddEvent(QuestBase _quest)
    {
        quest = _quest;
        storeEvent = false;
    }
}
