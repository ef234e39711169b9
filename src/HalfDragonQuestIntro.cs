/*
 * Hidden multi-quest whose single requirement is LabyrinthQuest01, with numberNeeded set to 1.
 * When that requirement is met, it adds HalfDragonQuest.
 */
using UnityEngine;

public class HalfDragonQuestIntro : MultiQuestBase {

	public HalfDragonQuestIntro() : base() {
		active = true;
		hidden = true;
		numberNeeded = 1;
		requiredQuests.Add(typeof(LabyrinthQuest01));
		AddCompletionEvent(typeof(QuestAddEvent), new object[] {typeof(HalfDragonQuest)});
		name = "HALF DRAGON QUEST INTRO";
		description = "UNLOCK THE DRAGON ISLES";
	}
	
}
