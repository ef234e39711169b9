/*
 * Sets up a hidden building quest listing the level-two guild and the level-one thief den, church
 * and wizards tower, with anyOneBuilding set. On completion it spawns the BlackSmith building and
 * adds BlacksmithQuest2 and HalflingDungeonQuest01. The toast is a new-building text panel with
 * one intro message.
 */
using UnityEngine;
using System.Collections.Generic;

public class BlacksmithQuest : BuildingQuestBase
{

    public BlacksmithQuest()
        : base()
    {
        this.buildings.Add(typeof(AdventurersGuild_lvl2));
        this.buildings.Add(typeof(ThiefDen_lvl1));
        this.buildings.Add(typeof(Church_lvl1));
        this.buildings.Add(typeof(WizardsTower_lvl1));
        this.anyOneBuilding = true;
        this.hidden = true;
        this.active = true;

        this.AddCompletionEvent(typeof(BuildingSpawnEvent), typeof(BlackSmith));
        this.AddCompletionEvent(typeof(QuestAddEvent), typeof(BlacksmithQuest2));
        this.AddCompletionEvent(typeof(QuestAddEvent), typeof(HalflingDungeonQuest01));

        this.name = "TEST QUEST";
        this.description = "THIS IS A TEST OF THE TEST DESCRIPTION FUNCTION! HOPE YOU LIKE THE TEXT";
    }

    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> cMessages = new List<ToastInfoPanelBase>();
        cMessages.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("BlackSmith_Intro")));
        EventManager.AddEvent(new UIToastAddEvent(ToastTextPanel.CreateNew(TextManager.getTextManager().GetText("Toast_NewBuilding"), cMessages)));
    }
}
