/*
 * Multi-quest that requires FindPactmakerQuest01, and whose completion event adds PriestQuest_02.
 */
using UnityEngine;
public class PriestQuest_02_Intro : MultiQuestBase
{
	public PriestQuest_02_Intro()
	{
		requiredQuests.Add(typeof(FindPactmakerQuest01));
		active = true;
		hidden = true;
		AddCompletionEvent(typeof(QuestAddEvent), new object[]
		{
			typeof(PriestQuest_02)
		});
	}
}
