/*
 * Hidden victory quest added by BazaarQuest5IntroMulti that adds BazaarQuest5 on completion. Its
 * toast is a text panel with the Quest_Bazaar05 heading and announce message, in the same pattern
 * as BazaarQuest3Intro.
 */
using UnityEngine;
using System.Collections.Generic;

public class BazaarQuest5Intro : VictoryQuestBase
{
    
    public BazaarQuest5Intro() : base()
    {
        this.hidden = true;
        this.active = true;

        this.AddCompletionEvent(typeof(QuestAddEvent), typeof(BazaarQuest5));

        this.name = "BAZAAR STEPPING STONE TO QUEST 5";
        this.description = "BEAT ANY DUNGEON THE BANK REACHES LVL 3";
    }

    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> cMessages = new List<ToastInfoPanelBase>();
        cMessages.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Bazaar05_Announce")));

        EventManager.AddEvent(new UIToastAddEvent(ToastTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Bazaar05_Heading"), cMessages)));
    }
}
