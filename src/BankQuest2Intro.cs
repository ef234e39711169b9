/*
 * Hidden victory quest added by BankQuest2IntroMulti. On completion it adds BankQuest2. Its toast
 * is a text panel with the Quest_Bank02 heading and announce message, giving the bank quest its
 * own lead-in.
 */
using UnityEngine;
using System.Collections.Generic;

public class BankQuest2Intro : VictoryQuestBase
{
    
    public BankQuest2Intro() : base()
    {
        this.hidden = true;
        this.active = true;

        this.AddCompletionEvent(typeof(QuestAddEvent), typeof(BankQuest2));

        this.name = "BANK STEPPING STONE QUEST";
        this.description = "BEAT ANY DUNGEON AFTER UPGRADING THE BAZAR TO LVL 2";
    }

    public override void DoCompletionToast()
    {
        // Only one message goes into the list, so the panel carries a heading and a single line.
        List<ToastInfoPanelBase> cMessages = new List<ToastInfoPanelBase>();
        cMessages.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Bank02_Announce")));

        EventManager.AddEvent(new UIToastAddEvent(ToastTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Bank02_Heading"), cMessages)));
    }
}
