/*
 * Victory quest needing one BridgeTrollDungeon win with the three listed classes, minClassCount 3
 * and a halfling race entry, paying 500.
 */
using CodeControl;
using Caldenex.CodeControl;
using BrireraTween;
using Ionic.Zlib;

public class Unlikely_ForestQuest : VictoryQuestBase
{
    public Unlikely_ForestQuest()
    {
        dungeonGoal.Add(typeof(BridgeTrollDungeon), 1);
        active = true;
        hidden = false;
        anyOneDungeon = false;
        classList.Add(typeof(ClassRogue));
        classList.Add(typeof(ClassMonk));
        classList.Add(typeof(ClassWizard));
        // The value 3 equals the number of entries in classList above.
        minClassCount = 3;
        raceList.Add(typeof(RaceHalfling));
		reward = 500;
		
		name = TextManager.getTextManager().GetText("Quest_UnlikelyForest_Name");
        description = TextManager.getTextManager().GetText("Quest_UnlikelyForest_Description");
        buildingPos = new UnityEngine.Vector2(3.5f, 9f);
    }
}
