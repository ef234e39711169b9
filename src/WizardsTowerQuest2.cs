/*
 * Hidden building quest that a level 2 or level 3 wizards tower satisfies. When it completes, it
 * adds the easy sorcerer quest and WizardsTowerQuest3. It then shows a sorcerer class toast and an
 * enemy toast with a goat and the level one to two text.
 */
using UnityEngine;
using System.Collections.Generic;

// Fire quest at enter wizards tower with no current wizard or sorcerer quests
public class WizardsTowerQuest2 : BuildingQuestBase {

	public WizardsTowerQuest2() : base() {
		buildings.Add(typeof(WizardsTower_lvl2));
		buildings.Add(typeof(WizardsTower_lvl3));
		anyOneBuilding = true;
		hidden = true;
		active = true;
		this.AddCompletionEvent(typeof(QuestAddEvent), new object[] {typeof(EasySorcererQuest)});
		this.AddCompletionEvent(typeof(QuestAddEvent), new object[] {typeof(WizardsTowerQuest3)});
		this.name = "TEST QUEST";
		this.description = "THIS IS A TEST OF THE TEST DESCRIPTION FUNCTION! HOPE YOU LIKE THE TEXT";
	}

	/// <summary>
	/// This override replaces the base toast, so both toasts appear even though hidden is true.
	/// </summary>
	public override void DoCompletionToast() {
		EventManager.AddEvent(new UIToastAddEvent(ToastClassPanel.CreateNew(new ClassSorcerer(), null)));

		List<ToastInfoPanelBase> panels = new List<ToastInfoPanelBase>();
		panels.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("WizardsTower_Level1To2")));
		EventManager.AddEvent(new UIToastAddEvent(ToastEnemyPanel.CreateNew(new Goat(11), panels)));
	}

}
