/*
 * Victory quest needing one RockGardenDungeon win with the three listed classes, minClassCount 3
 * and a dwarf race entry, paying 500.
 */
using CodeControl;
using Caldenex.CodeControl;
using BrireraTween;
using Ionic.Zlib;

public class Unlikely_DesertQuest : VictoryQuestBase
{
    public Unlikely_DesertQuest()
    {
        dungeonGoal.Add(typeof(RockGardenDungeon), 1);
        active = true;
        hidden = false;
        anyOneDungeon = false;
        classList.Add(typeof(ClassFighter));
        classList.Add(typeof(ClassAssassin));
        classList.Add(typeof(ClassMonk));
        // The value 3 equals the number of entries in classList above.
        minClassCount = 3;
        raceList.Add(typeof(RaceDwarf));
		reward = 500;
		
		name = TextManager.getTextManager().GetText("Quest_UnlikelyDesert_Name");
        description = TextManager.getTextManager().GetText("Quest_UnlikelyDesert_Description");
        buildingPos = new UnityEngine.Vector2(9f, 15.5f);
    }
}
