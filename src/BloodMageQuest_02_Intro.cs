/// <summary>
/// A hidden gate that requires WarriorGatewayQuest01 and FindDraculQuest and, on completion, adds
/// BloodMageQuest_02 through a QuestAddEvent.
/// </summary>
public class BloodMageQuest_02_Intro : MultiQuestBase
{
    public BloodMageQuest_02_Intro()
    {
        requiredQuests.Add(typeof(WarriorGatewayQuest01));
        requiredQuests.Add(typeof(FindDraculQuest));
        active = true;
        hidden = true;
        AddCompletionEvent(typeof(QuestAddEvent), typeof(BloodMageQuest_02));
    }
}
