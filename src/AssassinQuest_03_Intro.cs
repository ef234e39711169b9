/// <summary>
/// A hidden gate that requires CultQuest01 and, on completion, adds AssassinQuest_03 through a
/// QuestAddEvent.
/// </summary>
public class AssassinQuest_03_Intro : MultiQuestBase
{
    public AssassinQuest_03_Intro()
    {
        requiredQuests.Add(typeof(CultQuest01));
        active = true;
        hidden = true;
        AddCompletionEvent(typeof(QuestAddEvent), typeof(AssassinQuest_03));
    }
}
