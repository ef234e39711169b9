/*
 * Sets up the visible warrior gateway victory quest for WarriorGatewayDungeon, listing
 * ClassFighter and ClassBerserker with minClassCount 2 and a reward of 250. On completion it
 * spawns BridgeTrollDungeon_Building, adds BridgeTrollQuest01 and adds SokobanPuzzles.
 * BridgeTrollQuest01 is required by BerserkerQuest_02_Intro and BloodMageQuest_03_Intro, and this
 * quest itself is required by BloodMageQuest_02_Intro. DoCompletionToast posts one localized line
 * as a quest toast.
 */
using System.Collections.Generic;
using UnityEngine;

public class WarriorGatewayQuest01 : VictoryQuestBase
{
    public WarriorGatewayQuest01()
    {
        buildingPos = new Vector2(2.5f, 7.5f);
        dungeonGoal.Add(typeof(WarriorGatewayDungeon), 1);
        active = true;
        hidden = false;
        anyOneDungeon = false;
        classList.Add(typeof(ClassFighter));
        classList.Add(typeof(ClassBerserker));
        minClassCount = 2;
        reward = 250;
        AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), typeof(BridgeTrollDungeon_Building));
        AddCompletionEvent(typeof(QuestAddEvent), typeof(BridgeTrollQuest01));
        AddCompletionEvent(typeof(AddPuzzleEvent), typeof(SokobanPuzzles));
        name = TextManager.getTextManager().GetText("Quest_WarriorGateway01_Name");
        description = TextManager.getTextManager().GetText("Quest_WarriorGateway01_Description");
    }

    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
        list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_WarriorGateway01_Complete01")));
        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, list)));
    }
}
