/*
 * Sets up the visible thief gateway victory quest for ThiefGatewayDungeon, listing ClassThief and
 * ClassRogue with minClassCount 2 and a reward of 250. It registers three completion events in
 * order: spawning RevenantDungeon_Building, adding RevenantDungeonQuest01 and adding
 * SokobanPuzzles. DoCompletionToast posts one localized line as a quest toast.
 */
using System.Collections.Generic;
using UnityEngine;

public class ThiefGatewayQuest01 : VictoryQuestBase
{
    public ThiefGatewayQuest01()
    {
        buildingPos = new Vector2(9.2f, 4.2f);
        dungeonGoal.Add(typeof(ThiefGatewayDungeon), 1);
        active = true;
        hidden = false;
        anyOneDungeon = false;
        classList.Add(typeof(ClassThief));
        classList.Add(typeof(ClassRogue));
        // As in the warrior and wizard gateway quests, minClassCount equals the number of listed
        // classes.
        minClassCount = 2;
        reward = 250;
        AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), typeof(RevenantDungeon_Building));
        AddCompletionEvent(typeof(QuestAddEvent), typeof(RevenantDungeonQuest01));
        AddCompletionEvent(typeof(AddPuzzleEvent), typeof(SokobanPuzzles));
        name = TextManager.getTextManager().GetText("Quest_ThiefGateway01_Name");
        description = TextManager.getTextManager().GetText("Quest_ThiefGateway01_Description");
    }

    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
        list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_ThiefGateway01_Complete01")));
        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, list)));
    }
}
