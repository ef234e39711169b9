/*
 * Victory quest needing one GnomeDungeon win with three warrior classes, minClassCount 3 and an
 * elf race entry, paying 350. It opens the ranked dungeon and several follow-up quests.
 */
using CodeControl;
using Caldenex.CodeControl;
using BrireraTween;
using Ionic.Zlib;

public class VentureElfWarriorQuest : VictoryQuestBase
{
	public VentureElfWarriorQuest()
	{
		dungeonGoal.Add(typeof(GnomeDungeon), 1);
        active = true;
        hidden = false;
        anyOneDungeon = false;
        classList.Add(typeof(ClassFighter));
        classList.Add(typeof(ClassBerserker));
        classList.Add(typeof(ClassWarlord));
        minClassCount = 3;
        raceList.Add(typeof(RaceElf));
		reward = 350;
		
		// Spawns the RankedDungeon building, then queues RankedHalflingMageQuest, whose goal is
		// that dungeon, along with the four multi-quests.
		AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[] {typeof(RankedDungeon_Building)});
        AddCompletionEvent(typeof(QuestAddEvent), new object[] {typeof(RankedHalflingMageQuest)});
        AddCompletionEvent(typeof(QuestAddEvent), new object[] {typeof(UnlikelyForestMultiQuest)});
        AddCompletionEvent(typeof(QuestAddEvent), new object[] {typeof(UnlikelyDesertMultiQuest)});
        AddCompletionEvent(typeof(QuestAddEvent), new object[] {typeof(UnlikelyTundraMultiQuest)});
		AddCompletionEvent(typeof(QuestAddEvent), new object[] {typeof(UnlikelySwampMultiQuest)});
		
		name = TextManager.getTextManager().GetText("Quest_VentureElfWarrior_Name");
        description = TextManager.getTextManager().GetText("Quest_VentureElfWarrior_Description");
        buildingPos = new UnityEngine.Vector2(9f, 10.5f);
	}
}
