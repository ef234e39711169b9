/// <summary>
/// A hidden gate that requires BridgeTrollQuest01 and, on completion, adds BloodMageQuest_03
/// through a QuestAddEvent.
/// </summary>
public class BloodMageQuest_03_Intro : MultiQuestBase
{
    public BloodMageQuest_03_Intro()
    {
        requiredQuests.Add(typeof(BridgeTrollQuest01));
        active = true;
        hidden = true;
        AddCompletionEvent(typeof(QuestAddEvent), typeof(BloodMageQuest_03));
    }
}
