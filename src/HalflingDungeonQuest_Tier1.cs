/*
 * First tier of a chained victory quest: one HalflingDungeon win with the four base classes and
 * minClassCount 4, paying 1000.
 */
using CodeControl;
using Caldenex.CodeControl;
using BrireraTween;
using Ionic.Zlib;

public class HalflingDungeonQuest_Tier1 : VictoryQuestBase
{
	public HalflingDungeonQuest_Tier1()
	{
		dungeonGoal.Add(typeof(HalflingDungeon), 1);
		active = true;
        hidden = false;
        anyOneDungeon = false;
        classList.Add(typeof(ClassWizard));
        classList.Add(typeof(ClassFighter));
        classList.Add(typeof(ClassThief));
        classList.Add(typeof(ClassPriest));
        minClassCount = 4;
        reward = 1000;
		
		// Queues tier two, which queues tier three, which in turn spawns the double-boss dungeon
		// building.
		AddCompletionEvent(typeof(QuestAddEvent), new object[] {typeof(HalflingDungeonQuest_Tier2)});

		name = TextManager.getTextManager().GetText("Quest_HalflingTier01_Name");
        description = TextManager.getTextManager().GetText("Quest_HalflingTier01_Description");
        buildingPos = new UnityEngine.Vector2(14f, 9.5f);
	}
}
