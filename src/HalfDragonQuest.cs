/*
 * Sets up a visible victory quest that needs one clear of the dragon isle dungeon, with
 * anyOneDungeon off and minClassCount set to 3. When it completes, it adds the half dragon class
 * codex entry and shows a class toast built from a new ClassHalfDragon.
 */
using UnityEngine;

public class HalfDragonQuest : VictoryQuestBase {
	
	public HalfDragonQuest() : base() {
		dungeonGoal.Add(typeof(DragonIsleDungeon), 1);
		active = true;
		hidden = false;
		anyOneDungeon = false;
		minClassCount = 3;
		name = TextManager.getTextManager().GetText("Quest_HalfDragon_Name");
		description = TextManager.getTextManager().GetText("Quest_HalfDragon_Description");

		AddCompletionEvent(typeof(CodexAddClassEntryEvent), new object[] {typeof(ClassHalfDragon).ToString()});

		this.buildingPos = new UnityEngine.Vector2(2.5f, 13.1f);
	}

	public override void DoCompletionToast() {
		EventManager.AddEvent(new UIToastAddEvent(ToastClassPanel.CreateNew(new ClassHalfDragon(), null)));
	}

}
