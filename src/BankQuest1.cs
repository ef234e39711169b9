/*
 * Defines a visible accolade quest tied to UnstoppableAccolade and GnomeDungeon, with reward set
 * to 500. It is added by BankQuest1Intro. Its completion events demolish the level-one bank, spawn
 * the level-two bank and add BazaarQuest3Intro. Name and description are looked up through
 * TextManager, and the toast is a quest panel built from this quest plus one completion message.
 */
using UnityEngine;
using System.Collections.Generic;

public class BankQuest1 : AccoladeQuestBase
{

    public BankQuest1()
        : base()
    {
        this.active = true;
        this.hidden = false;

        this.accolade = typeof(UnstoppableAccolade);
        this.reward = 500;
        this.dungeonType = typeof(GnomeDungeon);

        this.AddCompletionEvent(typeof(BuildingDemolishEvent), typeof(Bank_lvl1));
        this.AddCompletionEvent(typeof(BuildingSpawnEvent), typeof(Bank_lvl2));
        this.AddCompletionEvent(typeof(QuestAddEvent), typeof(BazaarQuest3Intro));

        name = TextManager.getTextManager().GetText("Quest_Bank01_Name");
        description = TextManager.getTextManager().GetText("Quest_Bank01_Description");
        this.buildingPos = new Vector2(8.0f, 11.5f);
    }

    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> cMessages = new List<ToastInfoPanelBase>();
        // The panel receives this quest object itself alongside the message, so it can draw on the
        // quest's own fields.
        cMessages.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Bank01_Completion")));
            
        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, cMessages)));
    }

}
