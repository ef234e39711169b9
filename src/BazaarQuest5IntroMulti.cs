/// <summary>
/// Hidden multi quest added by BankQuest2. It lists BankQuest2 and RevenantDungeonQuest01 as
/// required, with numberNeeded at 2, and adds BazaarQuest5Intro when complete.
/// </summary>
public class BazaarQuest5IntroMulti : MultiQuestBase
{
    public BazaarQuest5IntroMulti()
    {
        this.active = true;
        this.hidden = true;
        this.numberNeeded = 2;
        this.requiredQuests.Add(typeof(BankQuest2));
        this.requiredQuests.Add(typeof(RevenantDungeonQuest01));

        this.AddCompletionEvent(typeof(QuestAddEvent), typeof(BazaarQuest5Intro));

        name = "BAZAAR QUEST 5 INTRO MULTI";
        description = "revenant dungeon cleared before the deep swamp quest appears";
    }


}
