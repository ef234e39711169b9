/*
 * Base for victory quests: it sets VictoryQuestHandler and minClassCount 1, and anyOneDungeon
 * starts out false.
 */
using CodeControl;
using Caldenex.CodeControl;
using BrireraTween;
using Ionic.Zlib;

public class VictoryQuestBase : QuestBase
{
	public bool anyOneDungeon;
	public int minClassCount;

	public VictoryQuestBase()
	{
		questHandlerType = typeof(VictoryQuestHandler);
		minClassCount = 1;
	}
}
