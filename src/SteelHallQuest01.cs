/*
 * Sets up a visible victory quest for SteelHallDungeon that lists three classes with minClassCount
 * 3 and pays a reward of 500. On completion it spawns NamtarDungeon_Building. It does not override
 * the completion toast.
 */
using UnityEngine;

public class SteelHallQuest01 : VictoryQuestBase
{
    public SteelHallQuest01()
    {
        buildingPos = new Vector2(17.1f, 4.5f);
        dungeonGoal.Add(typeof(SteelHallDungeon), 1);
        active = true;
        hidden = false;
        anyOneDungeon = false;
        classList.Add(typeof(ClassPriest));
        classList.Add(typeof(ClassMonk));
        classList.Add(typeof(ClassPaladin));
        minClassCount = 3;
        reward = 500;
        AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), typeof(NamtarDungeon_Building));
        name = TextManager.getTextManager().GetText("Quest_SteelHall01_Name");
        description = TextManager.getTextManager().GetText("Quest_SteelHall01_Description");
    }
}
