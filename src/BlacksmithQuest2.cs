/*
 * Sets up a hidden building quest whose list is one tier above BlacksmithQuest's: the level-three
 * guild and the level-two thief den, church and wizards tower. On completion it fires
 * AllowBuildingUpgradeEvent for BlackSmith_lvl1 and adds BlacksmithQuest3. The toast uses the
 * building-upgrade heading with one message.
 */
using UnityEngine;
using System.Collections.Generic;

public class BlacksmithQuest2 : BuildingQuestBase
{

    public BlacksmithQuest2()
        : base()
    {
        this.buildings.Add(typeof(AdventurersGuild_lvl3));
        this.buildings.Add(typeof(ThiefDen_lvl2));
        this.buildings.Add(typeof(Church_lvl2));
        this.buildings.Add(typeof(WizardsTower_lvl2));
        this.anyOneBuilding = true;
        this.hidden = true;
        this.active = true;

        this.AddCompletionEvent(typeof(AllowBuildingUpgradeEvent), typeof(BlackSmith_lvl1));
        this.AddCompletionEvent(typeof(QuestAddEvent), typeof(BlacksmithQuest3));

        this.name = "TEST QUEST";
        this.description = "THIS IS A TEST OF THE TEST DESCRIPTION FUNCTION! HOPE YOU LIKE THE TEXT";
    }

    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> cMessages = new List<ToastInfoPanelBase>();
        cMessages.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("BlackSmith_Level1To2")));
        EventManager.AddEvent(new UIToastAddEvent(ToastTextPanel.CreateNew(TextManager.getTextManager().GetText("Toast_NewBuildingUpgrade"), cMessages)));
    }
}
