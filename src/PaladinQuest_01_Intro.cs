/*
 * Multi-quest that requires FindGlowingGuardianQuest and adds EasyPaladinQuest, which starts the
 * Paladin chain.
 */
using UnityEngine;
public class PaladinQuest_01_Intro : MultiQuestBase
{
	public PaladinQuest_01_Intro()
	{
		requiredQuests.Add(typeof(FindGlowingGuardianQuest));
		active = true;
		hidden = true;
		AddCompletionEvent(typeof(QuestAddEvent), new object[]
		{
			typeof(EasyPaladinQuest)
		});
	}
}
