/*
 * Sets up a hidden building quest that lists both the level-two and level-three Adventurers Guild,
 * with anyOneBuilding set. It registers four quests to add on completion, including
 * AdventureGuildQuest3 as the next guild step. Its toast queues the berserker class panel, then an
 * enemy panel for a Wraith carrying one localized upgrade message.
 */
using UnityEngine;
using System.Collections.Generic;

public class AdventureGuildQuest2 : BuildingQuestBase
{

    public AdventureGuildQuest2()
        : base()
    {
        this.buildings.Add(typeof(AdventurersGuild_lvl2));
        this.buildings.Add(typeof(AdventurersGuild_lvl3));
        this.anyOneBuilding = true;
        this.hidden = true;
        this.active = true;

        this.AddCompletionEvent(typeof(QuestAddEvent), typeof(EasyBerserkerQuest));
        this.AddCompletionEvent(typeof(QuestAddEvent), typeof(AdventureGuildQuest3));
        this.AddCompletionEvent(typeof(QuestAddEvent), typeof(VetoSlotMultiQuest_Guild));
        this.AddCompletionEvent(typeof(QuestAddEvent), typeof(VentureElfWarriorQuest));

        this.name = "TEST QUEST";
        this.description = "THIS IS A TEST OF THE TEST DESCRIPTION FUNCTION! HOPE YOU LIKE THE TEXT";
    }

    public override void DoCompletionToast()
    {
        // The class toast is queued before the message list is built, the reverse of the order in
        // AdventureGuildQuest.
        EventManager.AddEvent(new UIToastAddEvent(ToastClassPanel.CreateNew(new ClassBerserker())));
        List<ToastInfoPanelBase> cMessages = new List<ToastInfoPanelBase>();
        cMessages.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("AdventurersGuild_Level1To2")));
        EventManager.AddEvent(new UIToastAddEvent(ToastEnemyPanel.CreateNew(new Wraith(11), cMessages)));
    }
}
