/// <summary>
/// A hidden gate that requires PriestGatewayQuest01 and, on completion, adds AssassinQuest_01
/// through a QuestAddEvent.
/// </summary>
public class AssassinQuest_01_Intro : MultiQuestBase
{
    public AssassinQuest_01_Intro()
    {
        requiredQuests.Add(typeof(PriestGatewayQuest01));
        active = true;
        hidden = true;
        AddCompletionEvent(typeof(QuestAddEvent), typeof(AssassinQuest_01));
    }
}
