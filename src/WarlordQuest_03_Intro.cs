/// <summary>
/// A hidden MultiQuestBase quest that lists WizardGatewayQuest01 in requiredQuests and registers
/// WarlordQuest_03 via QuestAddEvent.
/// </summary>
public class WarlordQuest_03_Intro : MultiQuestBase
{
    public WarlordQuest_03_Intro() : base()
    {
        requiredQuests.Add(typeof(WizardGatewayQuest01));
        
        active = true;
        hidden = true;
        
        AddCompletionEvent(typeof(QuestAddEvent), new object[]{ typeof(WarlordQuest_03) });
    }
}
