/*
 * Victory quest needing one CultDungeon win with the three listed classes, minClassCount 3 and a
 * goblin race entry, paying 500.
 */
using CodeControl;
using Caldenex.CodeControl;
using BrireraTween;
using Ionic.Zlib;

public class Unlikely_TundraQuest : VictoryQuestBase
{
    public Unlikely_TundraQuest()
    {
        dungeonGoal.Add(typeof(CultDungeon), 1);
        active = true;
        hidden = false;
        anyOneDungeon = false;
        classList.Add(typeof(ClassWarlord));
        classList.Add(typeof(ClassThief));
        classList.Add(typeof(ClassBloodmage));
        // The value 3 equals the number of entries in classList above.
        minClassCount = 3;
        raceList.Add(typeof(RaceGoblin));
		reward = 500;
		
		name = TextManager.getTextManager().GetText("Quest_UnlikelyTundra_Name");
        description = TextManager.getTextManager().GetText("Quest_UnlikelyTundra_Description");
        buildingPos = new UnityEngine.Vector2(16.5f, 13f);
    }
}
