/*
 * Sets up a hidden, active VictoryQuestBase quest tied to ClassBerserker, with a reward of 250 and
 * EasyBerserkerDungeon paired with 1 as its dungeon goal. The constructor fills inherited fields
 * after base() has run, and DoCompletionToast posts one text toast inside a quest panel.
 */
using UnityEngine;
using System.Collections.Generic;

public class EasyBerserkerQuest : VictoryQuestBase
{
    public EasyBerserkerQuest() : base()
    {
        active = true;
        hidden = true;

        classList.Add(typeof(ClassBerserker));
        prepListBan = false;
        reward = 250;
        dungeonGoal.Add(typeof(EasyBerserkerDungeon), 1);
        
        // The argument array holds the Type BerserkerQuest_02_Intro itself, not an instance of it.
        AddCompletionEvent(typeof(QuestAddEvent), new object[]{ typeof(BerserkerQuest_02_Intro) });

        name = TextManager.getTextManager().GetText("Quest_EasyBerserker_Name");
        description = TextManager.getTextManager().GetText("Dungeon_EasyBerserker_Desc");
    }
    
    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> toasts = new List<ToastInfoPanelBase>();
        toasts.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_EasyBerserker_Completion")));
        
        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, toasts)));
    }
}
