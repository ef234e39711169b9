/*
 * Hidden building quest that either alchemist level satisfies, because anyOneBuilding is true.
 * When it completes, it adds the half dragon, vampire and gorgon class intro quests.
 */
using UnityEngine;

public class MonsterClassQuestIntro : BuildingQuestBase {
	
	public MonsterClassQuestIntro() : base() {
		buildings.Add(typeof(Alchemist_lvl1));
		buildings.Add(typeof(Alchemist_lvl2));
		anyOneBuilding = true;
		hidden = true;
		active = true;
		AddCompletionEvent(typeof(QuestAddEvent), new object[] {typeof(HalfDragonQuestIntro )});
		AddCompletionEvent(typeof(QuestAddEvent), new object[] {typeof(VampireClassQuestIntro)});
		AddCompletionEvent(typeof(QuestAddEvent), new object[] {typeof(GorgonClassQuestIntro)});
		name = "ALL MOSNTER CLASS QUESTS START HERE";
		description = "HAVE AN ALCHEMIST BUILDING";
	}
	
}
