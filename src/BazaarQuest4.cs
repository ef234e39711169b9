/*
 * Hidden building quest for the level-two Bazaar, added by BazaarQuest3. On completion it adds
 * BankQuest2IntroMulti and AlchemistQuest. It is also one of the two quests that
 * BankQuest2IntroMulti requires.
 */
using UnityEngine;

public class BazaarQuest4 : BuildingQuestBase
{

    public BazaarQuest4()
        : base()
    {
        this.buildings.Add(typeof(Bazaar_lvl2));
        this.anyOneBuilding = true;
        this.hidden = true;
        this.active = true;

        this.AddCompletionEvent(typeof(QuestAddEvent), typeof(BankQuest2IntroMulti));
        this.AddCompletionEvent(typeof(QuestAddEvent), typeof(AlchemistQuest));
        this.name = "BAZAR4";
        this.description = "UPGRADE THE BAZAR TO LVL 2";
    }
}
