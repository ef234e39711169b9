/*
 * Hidden victory quest with no dungeon goals set and the base minClassCount of 1. On completion it
 * queues UnlockRacesQuest.
 */
using CodeControl;
using Caldenex.CodeControl;
using BrireraTween;
using Ionic.Zlib;

public class UnlockRacesQuestIntro : VictoryQuestBase
{
	public UnlockRacesQuestIntro()
	{
		active = true;
        hidden = true;

		AddCompletionEvent(typeof(QuestAddEvent), new object[] {typeof(UnlockRacesQuest)});

		name = "single victory before introducing races";
		description = "nothing";
	}
}
