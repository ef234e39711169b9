/// <summary>
/// Hidden multi quest that lists BazaarQuest4 and RockGardenQuest01 as required, with numberNeeded
/// at 2 to match both entries. It adds BankQuest2Intro on completion.
/// </summary>
public class BankQuest2IntroMulti : MultiQuestBase
{
    public BankQuest2IntroMulti()
    {
        this.active = true;
        this.hidden = true;
        this.numberNeeded = 2;
        this.requiredQuests.Add(typeof(BazaarQuest4));
        this.requiredQuests.Add(typeof(RockGardenQuest01));

        this.AddCompletionEvent(typeof(QuestAddEvent), typeof(BankQuest2Intro));

        name = "BANKQUEST2INTROMULTI";
        description = "Oasis must be cleared before the shifting pasages quest opens";
    }


}
