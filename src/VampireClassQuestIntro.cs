/*
 * Hidden multi-quest whose single requirement is SteelHallQuest02, with numberNeeded set to 1.
 * When that requirement is met, it adds VampireClassQuest.
 */
using UnityEngine;

public class VampireClassQuestIntro : MultiQuestBase {

	public VampireClassQuestIntro() : base() {
		active = true;
		hidden = true;
		numberNeeded = 1;
		requiredQuests.Add(typeof(SteelHallQuest02));
		AddCompletionEvent(typeof(QuestAddEvent), new object[] {typeof(VampireClassQuest)});
		name = "VAMPIRE CLASS QUEST INTRO";
		description = "UNLOCK THE VICIOUS VAMPIRE CRYPT";
	}
	
}
