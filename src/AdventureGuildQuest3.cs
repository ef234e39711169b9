/*
 * Sets up the last hidden guild building quest, listing only the level-three Adventurers Guild. On
 * completion it adds EasyWarlordQuest and registers no further guild quest. Its toast shows the
 * warlord class panel, then a GooBlob enemy panel with the level-two-to-three message.
 */
using UnityEngine;
using System.Collections.Generic;

public class AdventureGuildQuest3 : BuildingQuestBase
{

    public AdventureGuildQuest3()
        : base()
    {
        this.buildings.Add(typeof(AdventurersGuild_lvl3));
        this.anyOneBuilding = true;
        this.hidden = true;
        this.active = true;

        this.AddCompletionEvent(typeof(QuestAddEvent), typeof(EasyWarlordQuest));

        this.name = "TEST QUEST";
        this.description = "THIS IS A TEST OF THE TEST DESCRIPTION FUNCTION! HOPE YOU LIKE THE TEXT";
    }

    public override void DoCompletionToast()
    {
        EventManager.AddEvent(new UIToastAddEvent(ToastClassPanel.CreateNew(new ClassWarlord())));
        List<ToastInfoPanelBase> cMessages = new List<ToastInfoPanelBase>();
        cMessages.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("AdventurersGuild_Level2To3")));
        EventManager.AddEvent(new UIToastAddEvent(ToastEnemyPanel.CreateNew(new GooBlob(11), cMessages)));
    }
}
