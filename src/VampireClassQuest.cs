/*
 * Sets up a visible victory quest that needs one clear of the vicious steel hall dungeon, with
 * anyOneDungeon off and minClassCount set to 3. When it completes, it adds the vampire class codex
 * entry and shows a class toast built from a new ClassVampire.
 */
using UnityEngine;

public class VampireClassQuest : VictoryQuestBase {
	
	public VampireClassQuest() : base() {
		dungeonGoal.Add(typeof(ViciousSteelHallDungeon), 1);
		active = true;
		hidden = false;
		anyOneDungeon = false;
		minClassCount = 3;
		name = TextManager.getTextManager().GetText("Quest_VampireClass_Name");
		description = TextManager.getTextManager().GetText("Quest_VampireClass_Description");

		AddCompletionEvent(typeof(CodexAddClassEntryEvent), new object[] {typeof(ClassVampire).ToString()});

		this.buildingPos = new UnityEngine.Vector2(17.2f, 9f);
	}

	public override void DoCompletionToast() {
		EventManager.AddEvent(new UIToastAddEvent(ToastClassPanel.CreateNew(new ClassVampire(), null)));
	}

}
