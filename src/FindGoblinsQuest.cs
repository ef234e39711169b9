/*
 * Sets up a hidden quest linked to the goblin set piece in SwampRegion02 through regionType, not
 * through a dungeon type. When it completes, it spawns the level-0 goblin home and adds the first
 * goblin build quest.
 */
using System.Collections.Generic;
using UnityEngine;

// Fire quest on see a goblin dungeon
public class FindGoblinsQuest : QuestBase {
	
	public FindGoblinsQuest() : base() {
		active = true;
		hidden = true;
		setPiece = typeof(GoblinSetPiece);
		regionType = typeof(SwampRegion02);
		questHandlerType = typeof(FindGoblinsQuestHandler);
		AddCompletionEvent(typeof(BuildingSpawnEvent), new object[] {typeof(GoblinHome_lvl0)});
		AddCompletionEvent(typeof(QuestAddEvent), new object[] {typeof(GoblinBuildQuest1)});

		name = TextManager.getTextManager().GetText("Quest_FindGoblins_Name");
		description = TextManager.getTextManager().GetText("Quest_FindGoblins_Description");
	}

	/// <summary>
	/// This override replaces the base toast, so a headed text toast is posted even though the
	/// quest is hidden. The base no-shop reward notice never appears for this quest.
	/// </summary>
	public override void DoCompletionToast() {
		List<ToastInfoPanelBase> panels = new List<ToastInfoPanelBase>();
		panels.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_FindGoblins_Completion")));
		EventManager.AddEvent(new UIToastAddEvent(ToastTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_FindGoblins_Heading"), panels)));
	}
	
}
