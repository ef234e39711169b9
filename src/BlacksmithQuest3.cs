/*
 * Sets up the last hidden blacksmith quest, listing the level-three thief den, church and wizards
 * tower but no guild building. It allows the BlackSmith_lvl2 upgrade and adds no further quest.
 * Its toast uses the upgrade heading.
 */
using UnityEngine;
using System.Collections.Generic;

public class BlacksmithQuest3 : BuildingQuestBase
{

    public BlacksmithQuest3()
        : base()
    {
        this.buildings.Add(typeof(ThiefDen_lvl3));
        this.buildings.Add(typeof(Church_lvl3));
        this.buildings.Add(typeof(WizardsTower_lvl3));
        this.anyOneBuilding = true;
        this.hidden = true;
        this.active = true;

        this.AddCompletionEvent(typeof(AllowBuildingUpgradeEvent), typeof(BlackSmith_lvl2));

        this.name = "TEST QUEST";
        this.description = "THIS IS A TEST OF THE TEST DESCRIPTION FUNCTION! HOPE YOU LIKE THE TEXT";
    }

    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> cMessages = new List<ToastInfoPanelBase>();
        cMessages.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("BlackSmith_Level2To3")));
        EventManager.AddEvent(new UIToastAddEvent(ToastTextPanel.CreateNew(TextManager.getTextManager().GetText("Toast_NewBuildingUpgrade"), cMessages)));
    }
}
