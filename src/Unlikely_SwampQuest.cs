/*
 * Victory quest needing one RevenantDungeon win with the three listed classes, minClassCount 3 and
 * a gnome race entry, paying 500.
 */
using CodeControl;
using Caldenex.CodeControl;
using BrireraTween;
using Ionic.Zlib;

public class Unlikely_SwampQuest : VictoryQuestBase
{
    public Unlikely_SwampQuest()
    {
        dungeonGoal.Add(typeof(RevenantDungeon), 1);
        active = true;
        hidden = false;
        anyOneDungeon = false;
        classList.Add(typeof(ClassBerserker));
        classList.Add(typeof(ClassPriest));
        classList.Add(typeof(ClassWizard));
        // The value 3 equals the number of entries in classList above.
        minClassCount = 3;
        raceList.Add(typeof(RaceGnome));
		reward = 500;
		
		name = TextManager.getTextManager().GetText("Quest_UnlikelySwamp_Name");
        description = TextManager.getTextManager().GetText("Quest_UnlikelySwamp_Description");
        buildingPos = new UnityEngine.Vector2(10.2f, 3f);
    }
}
