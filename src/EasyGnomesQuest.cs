/*
 * Sets up a hidden VictoryQuestBase quest limited through raceList to RaceGnome. EasyGnomeDungeon
 * is paired with 1 as its dungeon goal and a SoulOrbItem is its rewardItem. DoCompletionToast
 * posts a single quest-panel toast.
 */
using UnityEngine;
using System.Collections.Generic;

public class EasyGnomesQuest : VictoryQuestBase
{
    public EasyGnomesQuest() : base()
    {
        active = true;
        hidden = true;

        raceList.Add(typeof(RaceGnome));
        // A new SoulOrbItem is built per quest instance, so no two quest objects share one item.
        rewardItem = new SoulOrbItem();        
        dungeonGoal.Add(typeof(EasyGnomeDungeon), 1);
        
        name = TextManager.getTextManager().GetText("Quest_EasyGnomes_Name");
        description = TextManager.getTextManager().GetText("Quest_EasyGnomes_Description");
    }
    
    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> toasts = new List<ToastInfoPanelBase>();
        toasts.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_EasyGnomes_Completion")));
        
        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, toasts)));
    }
}
