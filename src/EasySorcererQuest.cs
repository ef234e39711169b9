/*
 * Sets up a hidden VictoryQuestBase quest for ClassSorcerer, with reward 250 and
 * EasySorcererDungeon paired with 1 as its goal. It registers SorcererQuest_02 through
 * QuestAddEvent, and DoCompletionToast wraps one text panel in a quest panel.
 */
using UnityEngine;
using System.Collections.Generic;

public class EasySorcererQuest : VictoryQuestBase
{
    public EasySorcererQuest() : base()
    {
        active = true;
        hidden = true;

        classList.Add(typeof(ClassSorcerer));
        prepListBan = false;
        reward = 250;
        dungeonGoal.Add(typeof(EasySorcererDungeon), 1);
        
        // As in EasyRogueQuest, the next quest type is given directly rather than through an
        // _Intro type.
        AddCompletionEvent(typeof(QuestAddEvent), new object[]{ typeof(SorcererQuest_02) });

        name = TextManager.getTextManager().GetText("Quest_EasySorcerer_Name");
        description = TextManager.getTextManager().GetText("Dungeon_EasySorcerer_Desc");
    }
    
    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> toasts = new List<ToastInfoPanelBase>();
        toasts.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_EasySorcerer_Completion")));
        
        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, toasts)));
    }
}
