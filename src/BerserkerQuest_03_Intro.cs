/// <summary>
/// A hidden gate that requires two quests, ShiftingDungeonQuest01 and FindMysteraQuest, and on
/// completion adds BerserkerQuest_03 through a QuestAddEvent.
/// </summary>
public class BerserkerQuest_03_Intro : MultiQuestBase
{
    public BerserkerQuest_03_Intro()
    {
        requiredQuests.Add(typeof(ShiftingDungeonQuest01));
        requiredQuests.Add(typeof(FindMysteraQuest));
        active = true;
        hidden = true;
        AddCompletionEvent(typeof(QuestAddEvent), typeof(BerserkerQuest_03));
    }
}
