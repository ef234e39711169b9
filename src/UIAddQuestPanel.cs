/// <summary>
/// Carries the quest interaction for a new panel, with storeEvent set to false.
/// </summary>
public class UIAddQuestPanel : GameEvent
{
    public QuestInteraction quest;

    public UIAddQuestPanel(QuestInteraction _quest)
    {
        quest = _quest;
        storeEvent = false;
    }
}
