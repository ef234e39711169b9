/*
 * Sets up a hidden VictoryQuestBase quest for ClassWarlord, with EasyWarlordDungeon paired with 1
 * as its goal. It registers WarlordQuest_02_Intro, and DoCompletionToast posts one quest-panel
 * toast.
 */
using UnityEngine;
using System.Collections.Generic;

public class EasyWarlordQuest : VictoryQuestBase
{
    public EasyWarlordQuest() : base()
    {
        active = true;
        hidden = true;

        classList.Add(typeof(ClassWarlord));
        prepListBan = false;
        // This is 350, while the other class-based easy quests here set 250.
        reward = 350;
        dungeonGoal.Add(typeof(EasyWarlordDungeon), 1);
        
        // WarlordQuest_02_Intro lists ThiefGatewayQuest01 in requiredQuests and in turn registers
        // WarlordQuest_02.
        AddCompletionEvent(typeof(QuestAddEvent), new object[]{ typeof(WarlordQuest_02_Intro) });

        name = TextManager.getTextManager().GetText("Quest_EasyWarlord_Name");
        description = TextManager.getTextManager().GetText("Dungeon_EasyWarlord_Desc");
    }
    
    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> toasts = new List<ToastInfoPanelBase>();
        toasts.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_EasyWarlord_Completion")));
        
        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, toasts)));
    }
}
