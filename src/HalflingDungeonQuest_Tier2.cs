/*
 * Second tier of the halfling chain: the same single HalflingDungeon goal with four other classes
 * and minClassCount 4.
 */
using CodeControl;
using Caldenex.CodeControl;
using BrireraTween;
using Ionic.Zlib;

public class HalflingDungeonQuest_Tier2 : VictoryQuestBase
{
	public HalflingDungeonQuest_Tier2()
	{
		dungeonGoal.Add(typeof(HalflingDungeon), 1);
		active = true;
        	hidden = false;
        	anyOneDungeon = false;
        	classList.Add(typeof(ClassSorcerer));
        	classList.Add(typeof(ClassBerserker));
        	classList.Add(typeof(ClassRogue));
        	classList.Add(typeof(ClassMonk));
        	minClassCount = 4;
        	reward = 1000;
        	// Unlike tier one, this tier pays a CrystalBallItem as well as the 1000.
        	rewardItem = new CrystalBallItem();
		
		// On completion it queues HalflingDungeonQuest_Tier3.
		AddCompletionEvent(typeof(QuestAddEvent), new object[] {typeof(HalflingDungeonQuest_Tier3)});

		name = TextManager.getTextManager().GetText("Quest_HalflingTier02_Name");
        	description = TextManager.getTextManager().GetText("Quest_HalflingTier02_Description");
        	buildingPos = new UnityEngine.Vector2(14f, 9.5f);
	}
}
