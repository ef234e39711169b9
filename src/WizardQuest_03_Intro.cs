/// <summary>
/// A hidden MultiQuestBase quest that requires FindMysteraQuest and registers WizardQuest_03
/// through QuestAddEvent.
/// </summary>
public class WizardQuest_03_Intro : MultiQuestBase
{
    public WizardQuest_03_Intro() : base()
    {
        requiredQuests.Add(typeof(FindMysteraQuest));
        
        active = true;
        hidden = true;
        
        AddCompletionEvent(typeof(QuestAddEvent), new object[]{ typeof(WizardQuest_03) });
    }
}
