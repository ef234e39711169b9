/*
 * Multi-quest that requires FindPactmakerMultiQuest04, and whose completion event adds
 * PriestQuest_03.
 */
using UnityEngine;
public class PriestQuest_03_Intro : MultiQuestBase
{
	public PriestQuest_03_Intro()
	{
		requiredQuests.Add(typeof(FindPactmakerMultiQuest04));
		active = true;
		hidden = true;
		AddCompletionEvent(typeof(QuestAddEvent), new object[]
		{
			typeof(PriestQuest_03)
		});
	}
}
