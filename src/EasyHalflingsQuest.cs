/*
 * Sets up a hidden VictoryQuestBase quest limited through raceList to RaceHalfling.
 * EasyHalflingDungeon is paired with 1 as its dungeon goal and a ViperWardItem is the rewardItem.
 * DoCompletionToast wraps one completion text in a quest panel.
 */
using UnityEngine;
using System.Collections.Generic;

public class EasyHalflingsQuest : VictoryQuestBase
{
    public EasyHalflingsQuest() : base()
    {
        active = true;
        hidden = true;

        raceList.Add(typeof(RaceHalfling));
        // This constructor sets rewardItem but no numeric reward, unlike the class-based easy
        // quests.
        rewardItem = new ViperWardItem();        
        dungeonGoal.Add(typeof(EasyHalflingDungeon), 1);
        
        name = TextManager.getTextManager().GetText("Quest_EasyHalflings_Name");
        description = TextManager.getTextManager().GetText("Quest_EasyHalflings_Description");
    }
    
    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> toasts = new List<ToastInfoPanelBase>();
        toasts.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_EasyHalflings_Completion")));
        
        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, toasts)));
    }
}
