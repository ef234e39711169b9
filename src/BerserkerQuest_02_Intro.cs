/// <summary>
/// A hidden gate that requires BridgeTrollQuest01 and, on completion, adds BerserkerQuest_02
/// through a QuestAddEvent.
/// </summary>
public class BerserkerQuest_02_Intro : MultiQuestBase
{
    public BerserkerQuest_02_Intro()
    {
        requiredQuests.Add(typeof(BridgeTrollQuest01));
        active = true;
        hidden = true;
        AddCompletionEvent(typeof(QuestAddEvent), typeof(BerserkerQuest_02));
    }
}
