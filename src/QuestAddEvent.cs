/*
 * Names a quest type to add, wrapped in TypeWrapper; it can be built from a Type or built empty
 * and then filled through QuestType.
 */
using System;

public class QuestAddEvent : GameEvent
{
    public TypeWrapper questType;

    /// <summary>
    /// Leaves questType null until the QuestType setter assigns it; ToString then prints an empty
    /// name.
    /// </summary>
    public QuestAddEvent()
    {
    }

    public QuestAddEvent(Type _questType)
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
        return base.ToString() + " adding new quest type: " + questType;
    }
}
