/*
 * Names a completed quest type, wrapped in TypeWrapper; it can be built from a Type or built empty
 * and filled later through QuestType.
 */
using System;

public class QuestCompleteEvent : GameEvent
{
    public TypeWrapper questType;

    /// <summary>
    /// Leaves questType null until QuestType is set, so string concatenation in ToString prints
    /// nothing after the label.
    /// </summary>
    public QuestCompleteEvent()
    {
    }

    public QuestCompleteEvent(Type _questType)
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
