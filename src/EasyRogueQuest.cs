/*
 * Sets up a hidden VictoryQuestBase quest for ClassRogue, with reward 250 and EasyRogueDungeon
 * paired with 1 as its goal. It registers RogueQuest_02 as a follow-up, and DoCompletionToast
 * posts one text toast.
 */
using UnityEngine;
using System.Collections.Generic;

public class EasyRogueQuest : VictoryQuestBase
{
    public EasyRogueQuest() : base()
    {
        active = true;
        hidden = true;
        
        prepListBan = false;
        classList.Add(typeof(ClassRogue));
        reward = 250;
        dungeonGoal.Add(typeof(EasyRogueDungeon), 1);
        
        // RogueQuest_02 is registered directly, not through an _Intro type as the Berserker, Monk
        // and Warlord easy quests do.
        AddCompletionEvent(typeof(QuestAddEvent), new object[]{ typeof(RogueQuest_02) });

        name = TextManager.getTextManager().GetText("Quest_EasyRogue_Name");
        // The description is read from a Dungeon_ key, while the name uses a Quest_ key.
        description = TextManager.getTextManager().GetText("Dungeon_EasyRogue_Desc");
    }
    
    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> toasts = new List<ToastInfoPanelBase>();
        toasts.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_EasyRogue_Completion")));
        
        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, toasts)));
    }
}
