/*
 * Hidden building quest for the level-two or level-three church, with anyOneBuilding set. On
 * completion it adds EasyMonkQuest and ChurchQuest3. Its toast queues the monk class panel first,
 * then a Serpent enemy panel with the level-one-to-two church message.
 */
using UnityEngine;
using System.Collections.Generic;

public class ChurchQuest2 : BuildingQuestBase
{

    public ChurchQuest2()
        : base()
    {
        this.buildings.Add(typeof(Church_lvl2));
        this.buildings.Add(typeof(Church_lvl3));
        this.anyOneBuilding = true;
        this.hidden = true;
        this.active = true;

        this.AddCompletionEvent(typeof(QuestAddEvent), typeof(EasyMonkQuest));
        this.AddCompletionEvent(typeof(QuestAddEvent), typeof(ChurchQuest3));

        this.name = "TEST QUEST";
        this.description = "THIS IS A TEST OF THE TEST DESCRIPTION FUNCTION! HOPE YOU LIKE THE TEXT";
    }

    public override void DoCompletionToast()
    {
        EventManager.AddEvent(new UIToastAddEvent(ToastClassPanel.CreateNew(new ClassMonk())));
        List<ToastInfoPanelBase> cMessages = new List<ToastInfoPanelBase>();
        cMessages.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Church_Level1To2")));
        EventManager.AddEvent(new UIToastAddEvent(ToastEnemyPanel.CreateNew(new Serpent(11), cMessages)));
    }
}
