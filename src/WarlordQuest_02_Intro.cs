/// <summary>
/// A hidden MultiQuestBase quest that requires ThiefGatewayQuest01 and registers WarlordQuest_02
/// through QuestAddEvent.
/// </summary>
public class WarlordQuest_02_Intro : MultiQuestBase
{
    public WarlordQuest_02_Intro() : base()
    {
        requiredQuests.Add(typeof(ThiefGatewayQuest01));
        
        active = true;
        hidden = true;

        AddCompletionEvent(typeof(QuestAddEvent), new object[]{ typeof(WarlordQuest_02) });
    }
}
