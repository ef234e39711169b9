/*
 * Hidden building quest that only a level 3 wizards tower satisfies; WizardsTowerQuest2 adds it.
 * When it completes, it adds the easy blood mage quest and shows a bloodmage class toast plus a
 * golem enemy toast with the level two to three text.
 */
using UnityEngine;

// Fire quest at enter wizards tower with no current wizard or sorcerer quests
public class WizardsTowerQuest3 : BuildingQuestBase {

	public WizardsTowerQuest3() : base() {
		this.buildings.Add(typeof(WizardsTower_lvl3));
		this.anyOneBuilding = true;
		this.hidden = true;
		this.active = true;
		this.AddCompletionEvent(typeof(QuestAddEvent), new object[] {typeof(EasyBloodMageQuest)});
		this.name = "TEST QUEST";
		this.description = "THIS IS A TEST OF THE TEST DESCRIPTION FUNCTION! HOPE YOU LIKE THE TEXT";
	}

	/// <summary>
	/// This override replaces the base toast and ignores the hidden flag.
	/// </summary>
	public override void DoCompletionToast() {
		EventManager.AddEvent(new UIToastAddEvent(ToastClassPanel.CreateNew(new ClassBloodmage(), null)));

		var panels = new System.Collections.Generic.List<ToastInfoPanelBase>();
		panels.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("WizardsTower_Level2To3")));
		EventManager.AddEvent(new UIToastAddEvent(ToastEnemyPanel.CreateNew(new Golem(11), panels)));
	}

}
