/*
 * Hidden root quest with no goals set here. On completion it queues both tutorial quests and
 * spawns the live-fire dungeon building.
 */
using CodeControl;
using Caldenex.CodeControl;
using BrireraTween;
using Ionic.Zlib;

public class TutorialRootQuest : QuestBase
{
	public TutorialRootQuest()
	{
		AddCompletionEvent(typeof(QuestAddEvent), new object[] {typeof(TutorialDungeon01Quest)});
		AddCompletionEvent(typeof(QuestAddEvent), new object[] {typeof(TutorialLiveFireQuest)});
		AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[] {typeof(TutorialDungeonLiveFire_Building)});
		active = true;
        hidden = true;
		name = "TutorialRoot";
		description = "---";
	}
}
