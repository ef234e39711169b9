/*
 * Multi-quest that requires WizardGatewayQuest01, and whose completion event adds FighterQuest_02.
 */
using UnityEngine;
public class FighterQuest_02_Intro : MultiQuestBase
{
	public FighterQuest_02_Intro()
	{
		requiredQuests.Add(typeof(WizardGatewayQuest01));
		active = true;
		hidden = true;
		AddCompletionEvent(typeof(QuestAddEvent), new object[]
		{
			typeof(FighterQuest_02)
		});
	}
}
