/*
 * Defines the second visible bank accolade quest, tied to UnstoppableAccolade and ShiftingDungeon
 * with reward 800. Its completion events replace the level-two bank with the level-three bank and
 * add BazaarQuest5IntroMulti. That multi quest in turn lists BankQuest2 as one of its two required
 * quests. Texts come from TextManager, and the toast is a quest panel for this quest with one
 * message.
 */
using UnityEngine;
using System.Collections.Generic;

public class BankQuest2 : AccoladeQuestBase
{

    public BankQuest2()
        : base()
    {
        this.active = true;
        this.hidden = false;

        this.accolade = typeof(UnstoppableAccolade);
        this.reward = 800;
        this.dungeonType = typeof(ShiftingDungeon);

        // Same demolish-then-spawn pairing as BankQuest1, one bank level higher.
        this.AddCompletionEvent(typeof(BuildingDemolishEvent), typeof(Bank_lvl2));
        this.AddCompletionEvent(typeof(BuildingSpawnEvent), typeof(Bank_lvl3));
        this.AddCompletionEvent(typeof(QuestAddEvent), typeof(BazaarQuest5IntroMulti));

        name = TextManager.getTextManager().GetText("Quest_Bank02_Name");
        description = TextManager.getTextManager().GetText("Quest_Bank02_Description");
        this.buildingPos = new Vector2(12.5f, 15.5f);
    }

    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> cMessages = new List<ToastInfoPanelBase>();
        cMessages.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Bank02_Completion")));

        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, cMessages)));
    }

}
