/*
 * Hidden building quest for the level-three church that adds PaladinQuest_01_Intro on completion.
 * Its toast queues the paladin class panel and then a DragonSpawn enemy panel carrying the
 * level-two-to-three church message.
 */
using UnityEngine;
using System.Collections.Generic;

public class ChurchQuest3 : BuildingQuestBase
{

    public ChurchQuest3()
        : base()
    {
        this.buildings.Add(typeof(Church_lvl3));
        this.anyOneBuilding = true;
        this.hidden = true;
        this.active = true;

        this.AddCompletionEvent(typeof(QuestAddEvent), typeof(PaladinQuest_01_Intro));

        this.name = "TEST QUEST";
        this.description = "THIS IS A TEST OF THE TEST DESCRIPTION FUNCTION! HOPE YOU LIKE THE TEXT";
    }

    public override void DoCompletionToast()
    {
        EventManager.AddEvent(new UIToastAddEvent(ToastClassPanel.CreateNew(new ClassPaladin())));
        List<ToastInfoPanelBase> cMessages = new List<ToastInfoPanelBase>();
        cMessages.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Church_Level2To3")));
        EventManager.AddEvent(new UIToastAddEvent(ToastEnemyPanel.CreateNew(new DragonSpawn(11), cMessages)));
    }
}
