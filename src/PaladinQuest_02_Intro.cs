/*
 * Multi-quest that needs both LabyrinthQuest01 and FindTaurogQuest before its completion event
 * adds PaladinQuest_02.
 */
using UnityEngine;
public class PaladinQuest_02_Intro : MultiQuestBase
{
	public PaladinQuest_02_Intro()
	{
		requiredQuests.Add(typeof(LabyrinthQuest01));
		requiredQuests.Add(typeof(FindTaurogQuest));
		active = true;
		hidden = true;
		AddCompletionEvent(typeof(QuestAddEvent), new object[]
		{
			typeof(PaladinQuest_02)
		});
	}
}
