/*
 * Hidden multi-quest whose single requirement is IckSwampQuest01, with numberNeeded set to 1. When
 * that requirement is met, it adds GorgonClassQuest.
 */
using UnityEngine;

public class GorgonClassQuestIntro : MultiQuestBase {

	public GorgonClassQuestIntro() : base() {
		active = true;
		hidden = true;
		numberNeeded = 1;
		requiredQuests.Add(typeof(IckSwampQuest01));
		AddCompletionEvent(typeof(QuestAddEvent), new object[] {typeof(GorgonClassQuest)});
		name = "GORGON CLASS QUEST INTRO";
		description = "UNLOCK THE VICIOUS NAGA CITY";
	}
	
}
