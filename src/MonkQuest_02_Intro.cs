/*
 * Multi-quest that requires FindNagaQuest, and whose completion event adds MonkQuest_02.
 */
using UnityEngine;
public class MonkQuest_02_Intro : MultiQuestBase
{
	public MonkQuest_02_Intro()
	{
		requiredQuests.Add(typeof(FindNagaQuest));
		active = true;
		hidden = true;
		AddCompletionEvent(typeof(QuestAddEvent), new object[]
		{
			typeof(MonkQuest_02)
		});
	}
}
