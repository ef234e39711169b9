/*
 * Victory quest needing one RankedDungeon win with the three listed classes, minClassCount 3 and a
 * halfling race entry. It rewards WitchPendantItem, and VentureElfWarriorQuest queues it.
 */
using CodeControl;
using Caldenex.CodeControl;
using BrireraTween;
using Ionic.Zlib;

public class RankedHalflingMageQuest : VictoryQuestBase
{
	public RankedHalflingMageQuest()
	{
		dungeonGoal.Add(typeof(RankedDungeon), 1);
        active = true;
        hidden = false;
        anyOneDungeon = false;
        classList.Add(typeof(ClassWizard));
        classList.Add(typeof(ClassSorcerer));
        classList.Add(typeof(ClassBloodmage));
        minClassCount = 3;
        raceList.Add(typeof(RaceHalfling));
        rewardItem = new WitchPendantItem();
		
		name = TextManager.getTextManager().GetText("Quest_RankedHalflingMage_Name");
        description = TextManager.getTextManager().GetText("Quest_RankedHalflingMage_Description");
        buildingPos = new UnityEngine.Vector2(8f, 11.5f);
	}
}
