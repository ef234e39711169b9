/*
 * Hidden victory quest added by BankQuest1, linking the first bank quest to BazaarQuest3, which it
 * adds on completion. Its toast is a text panel with the Quest_Bazaar03 heading and announce
 * message.
 */
using UnityEngine;
using System.Collections.Generic;

public class BazaarQuest3Intro : VictoryQuestBase
{

    public BazaarQuest3Intro()
        : base()
    {
        this.hidden = true;
        this.active = true;

        this.AddCompletionEvent(typeof(QuestAddEvent), typeof(BazaarQuest3));

        this.name = "BAZAAR STEPPING STONE TO QUEST 3";
        this.description = "BEAT ANY DUNGEON THE BANK REACHES LVL 2";
    }

    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> cMessages = new List<ToastInfoPanelBase>();
        cMessages.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Bazaar03_Announce")));

        EventManager.AddEvent(new UIToastAddEvent(ToastTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Bazaar03_Heading"), cMessages)));
    }
}
