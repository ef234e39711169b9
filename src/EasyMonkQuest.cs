/*
 * Sets up a hidden VictoryQuestBase quest for ClassMonk, with reward 250 and EasyMonkDungeon
 * paired with 1 as its goal. It registers a follow-up quest type, and DoCompletionToast posts one
 * quest-panel toast.
 */
using UnityEngine;
using System.Collections.Generic;

public class EasyMonkQuest : VictoryQuestBase
{
    public EasyMonkQuest() : base()
    {
        active = true;
        hidden = true;
        
        // These assignments touch separate fields, so their order here does not matter.
        prepListBan = false;
        classList.Add(typeof(ClassMonk));
        reward = 250;
        dungeonGoal.Add(typeof(EasyMonkDungeon), 1);
        
        // This is the same Intro-type pattern used by the Berserker and Warlord easy quests.
        AddCompletionEvent(typeof(QuestAddEvent), new object[]{ typeof(MonkQuest_02_Intro) });

        name = TextManager.getTextManager().GetText("Quest_EasyMonk_Name");
        description = TextManager.getTextManager().GetText("Quest_EasyMonk_Description");
    }
    
    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> toasts = new List<ToastInfoPanelBase>();
        toasts.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_EasyMonk_Completion")));
        
        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, toasts)));
    }
}
