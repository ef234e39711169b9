/*
 * Names a quest type completed without reward, wrapped in TypeWrapper; its ToString label matches
 * QuestCompleteEvent, so log lines alone don't tell the two apart.
 */
using System;
public class QuestCompleteWithoutRewardEvent : GameEvent
{
    public TypeWrapper questType;

    /// <summary>
    /// Leaves questType null until the QuestType setter assigns it, for field-by-field
    /// construction.
    /// </summary>
    public QuestCompleteWithoutRewardEvent()
    {
    }

    public QuestCompleteWithoutRewardEvent(Type _questType)
    {
        questType = new TypeWrapper(_questType);
    }

    public TypeWrapper QuestType
    {
        get
        {
            return questType;
        }
        set
        {
            questType = value;
        }
    }

    public override string ToString()
    {
        return base.ToString() + " complete quest type: " + questType;
    }
}
