/*
 * Multi-quest that requires FindTikkiTookiQuest and adds RogueQuest_03. RogueQuest_02 adds this
 * quest when it completes.
 */
using UnityEngine;
public class RogueQuest_02_Intro : MultiQuestBase
{
	public RogueQuest_02_Intro()
	{
		requiredQuests.Add(typeof(FindTikkiTookiQuest));
		active = true;
		hidden = true;
		AddCompletionEvent(typeof(QuestAddEvent), new object[]
		{
			typeof(RogueQuest_03)
		});
	}
}
