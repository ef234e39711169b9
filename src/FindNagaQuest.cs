/*
 * Hidden quest bound to NagaCommanderSetPiece in GlobalRegion01 and run by FindNagaQuestHandler.
 * On completion it spawns the IckSwampDungeon building and queues IckSwampQuest01.
 */
using CodeControl;
using Caldenex.CodeControl;
using BrireraTween;
using Ionic.Zlib;

public class FindNagaQuest : QuestBase
{
	public FindNagaQuest()
	{
		active = true;
        	hidden = true;
		
		setPiece = typeof(NagaCommanderSetPiece);
		regionType = typeof(GlobalRegion01);
		questHandlerType = typeof(FindNagaQuestHandler);
		
		AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[] {typeof(IckSwampDungeon_Building)});
		AddCompletionEvent(typeof(QuestAddEvent), new object[] {typeof(IckSwampQuest01)});

        name = TextManager.getTextManager().GetText("Quest_FindGnomes_Name");
        description = TextManager.getTextManager().GetText("Quest_FindGnomes_Description");
	}
}
