/// <summary>
/// A hidden MultiQuestBase quest that lists BankQuest2 in requiredQuests and registers a
/// QuestAddEvent carrying ThiefQuest_03.
/// </summary>
public class ThiefQuest_03_Intro : MultiQuestBase
{
    public ThiefQuest_03_Intro() : base()
    {
        requiredQuests.Add(typeof(BankQuest2));
        
        active = true;
        hidden = true;
        
        AddCompletionEvent(typeof(QuestAddEvent), new object[]{ typeof(ThiefQuest_03) });
    }
}
