/*
 * Last halfling tier: one HalflingDungeon win with the four listed classes and minClassCount 4,
 * paying 1000.
 */
using CodeControl;
using Caldenex.CodeControl;
using BrireraTween;
using Ionic.Zlib;

public class HalflingDungeonQuest_Tier3 : VictoryQuestBase
{
	public HalflingDungeonQuest_Tier3()
	{
		dungeonGoal.Add(typeof(HalflingDungeon), 1);
		active = true;
        	hidden = false;
        	anyOneDungeon = false;
        	classList.Add(typeof(ClassBloodmage));
        	classList.Add(typeof(ClassWarlord));
        	classList.Add(typeof(ClassAssassin));
        	classList.Add(typeof(ClassPaladin));
        	minClassCount = 4;
        	reward = 1000;
		
		// Spawns the DoubleBossDungeon building and queues its quest, so the double-boss quest
		// opens only after this tier is done.
		AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[] {typeof(DoubleBossDungeon_Building)});
        	AddCompletionEvent(typeof(QuestAddEvent), new object[] {typeof(DoubleBossDungeonQuest_Tier3)});

		name = TextManager.getTextManager().GetText("Quest_HalflingTier03_Name");
        	description = TextManager.getTextManager().GetText("Quest_HalflingTier03_Description");
        	buildingPos = new UnityEngine.Vector2(14f, 9.5f);
	}
}
