/*
 * Sets up the visible wizard gateway victory quest for WizardGatewayDungeon, listing ClassWizard
 * and ClassSorcerer with minClassCount 2 and a reward of 250. On completion it spawns
 * RockGardenDungeon_Building, adds RockGardenQuest01 and adds SokobanPuzzles, the same puzzle
 * event the warrior and thief gateway quests register. DoCompletionToast posts one localized line
 * as a quest toast.
 */
using System.Collections.Generic;
using UnityEngine;

public class WizardGatewayQuest01 : VictoryQuestBase
{
    public WizardGatewayQuest01()
    {
        buildingPos = new Vector2(10.2f, 14f);
        dungeonGoal.Add(typeof(WizardGatewayDungeon), 1);
        active = true;
        hidden = false;
        anyOneDungeon = false;
        classList.Add(typeof(ClassWizard));
        classList.Add(typeof(ClassSorcerer));
        minClassCount = 2;
        reward = 250;
        AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), typeof(RockGardenDungeon_Building));
        AddCompletionEvent(typeof(QuestAddEvent), typeof(RockGardenQuest01));
        AddCompletionEvent(typeof(AddPuzzleEvent), typeof(SokobanPuzzles));
        name = TextManager.getTextManager().GetText("Quest_WizardGateway01_Name");
        description = TextManager.getTextManager().GetText("Quest_WizardGateway01_Description");
    }

    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
        list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_WizardGateway01_Complete01")));
        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, list)));
    }
}
