/*
 * Sets up a visible victory quest that needs one clear of the naga city dungeon, with
 * anyOneDungeon off and minClassCount set to 3. When it completes, it adds the Gorgon class codex
 * entry and shows a class toast built from a new ClassGorgon.
 */
using UnityEngine;

public class GorgonClassQuest : VictoryQuestBase {

	public GorgonClassQuest() : base() {
		dungeonGoal.Add(typeof(NagaCityDungeon), 1);
		active = true;
		hidden = false;
		anyOneDungeon = false;
		minClassCount = 3;
		name = TextManager.getTextManager().GetText("Quest_GorgonClass_Name");
		description = TextManager.getTextManager().GetText("Quest_GorgonClass_Description");

		AddCompletionEvent(typeof(CodexAddClassEntryEvent), new object[] {typeof(ClassGorgon).ToString()});

		this.buildingPos = new UnityEngine.Vector2(15f, 4f);
	}

	public override void DoCompletionToast() {
		EventManager.AddEvent(new UIToastAddEvent(ToastClassPanel.CreateNew(new ClassGorgon(), null)));
	}
	
}
