/*
 * Multi-quest that requires FindEarthmotherQuest, and whose completion event adds PaladinQuest_03.
 */
using UnityEngine;
public class PaladinQuest_03_Intro : MultiQuestBase
{
	public PaladinQuest_03_Intro()
	{
		requiredQuests.Add(typeof(FindEarthmotherQuest));
		active = true;
		hidden = true;
		AddCompletionEvent(typeof(QuestAddEvent), new object[]
		{
			typeof(PaladinQuest_03)
		});
	}
}
