/// <summary>
/// Pairs a QuestBase with a bool active status; ToString reads quest.Name, so a null quest only
/// fails when the event is printed.
/// </summary>
public class SetQuestStatusEvent : GameEvent
{
    public QuestBase quest;
    public bool status;

    public SetQuestStatusEvent(QuestBase _quest, bool _status)
    {
        quest = _quest;
        status = _status;
    }

    public override string ToString()
    {
        return base.ToString() + " setting quest " + quest.Name + " to active = " + status;
    }
}
