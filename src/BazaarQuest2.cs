/*
 * Sets up a hidden building quest for the level-one Bazaar, added by BazaarQuest. On completion it
 * adds BankQuest1Intro and makes NoSpendingAccolade available. Its toast is one text panel with a
 * heading and three localized messages.
 */
using UnityEngine;
using System.Collections.Generic;

//Building upgrade quest for Bazar.

public class BazaarQuest2 : BuildingQuestBase
{

    public BazaarQuest2()
        : base()
    {
        this.buildings.Add(typeof(Bazaar_lvl1));
        this.anyOneBuilding = true;
        this.hidden = true;
        this.active = true;

        this.AddCompletionEvent(typeof(QuestAddEvent), typeof(BankQuest1Intro));
        // Unlike every other registration in these files, this one passes an accolade instance
        // rather than a Type, so AddCompletionEvent accepts an object as its second argument.
        this.AddCompletionEvent(typeof(AccoladeAvailableEvent), new NoSpendingAccolade());
        
        this.name = "BAZAR2";
        this.description = "PGRADE THE BAZAR";
    }

    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> cMessages = new List<ToastInfoPanelBase>();
        cMessages.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Bazaar_Level0To1_1")));
        cMessages.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Bazaar_Level0To1_2")));
        cMessages.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Bazaar_Level0To1_3")));
        EventManager.AddEvent(new UIToastAddEvent(ToastTextPanel.CreateNew(TextManager.getTextManager().GetText("Bazaar_Level0To1_Heading"), cMessages)));
    }
}
