/*
 * Base for trophy quests: it sets TrophyQuestHandler as the handler and a default numTrophies of
 * 4, which each subclass replaces.
 */
using CodeControl;
using Caldenex.CodeControl;
using BrireraTween;
using Ionic.Zlib;

public class TrophyQuestBase : QuestBase
{
	public int numTrophies = 4;

	public TrophyQuestBase()
	{
		questHandlerType = typeof(TrophyQuestHandler);
		name = "Trophy Quest Base";
		description = "Checks for a specific nmber of *first time* trophy finds";
	}
}
