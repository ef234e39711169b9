/*
 * Sets up a visible VictoryQuestBase quest whose dungeon goal is SimpleDungeon01 paired with 1. It
 * carries no class, race or completion-event settings in this constructor. DoCompletionToast posts
 * one quest-panel toast.
 */
using UnityEngine;
using System.Collections.Generic;

public class FreeAdventureGuildQuest : VictoryQuestBase
{
    public FreeAdventureGuildQuest() : base()
    {
        active = true;
        hidden = false;

        dungeonGoal.Add(typeof(SimpleDungeon01), 1);
        
        name = TextManager.getTextManager().GetText("Quest_FreeAdventureGuild_Name");
        description = TextManager.getTextManager().GetText("Quest_FreeAdventureGuild_Description");
        // This sets a Vector2 position, as the visible Transmuter boss quests also do.
        buildingPos = new Vector2(12f, 8f);
    }
    
    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> toasts = new List<ToastInfoPanelBase>();
        toasts.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_FreeAdventureGuild_Completion")));
        
        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, toasts)));
    }
}
