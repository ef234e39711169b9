/*
 * Sets up a hidden quest linked to the orc set piece in ForestRegion02. When it completes, it
 * spawns the level-0 orc home and adds the first orc build quest.
 */
using System.Collections.Generic;
using UnityEngine;

// Fire quest on see an orc dungeon
public class FindOrcsQuest : QuestBase {
	
	public FindOrcsQuest() : base() {
		active = true;
		hidden = true;
		setPiece = typeof(OrcSetPiece);
		regionType = typeof(ForestRegion02);
		questHandlerType = typeof(FindOrcsQuestHandler);
		AddCompletionEvent(typeof(BuildingSpawnEvent), new object[] {typeof(OrcHome_lvl0)});
		AddCompletionEvent(typeof(QuestAddEvent), new object[] {typeof(OrcBuildQuest1)});

		name = TextManager.getTextManager().GetText("Quest_FindOrcs_Name");
		description = TextManager.getTextManager().GetText("Quest_FindOrcs_Description");
	}

	/// <summary>
	/// Posts a headed text toast directly and skips the base hidden check, so the toast appears
	/// even though this quest is hidden.
	/// </summary>
	public override void DoCompletionToast() {
		List<ToastInfoPanelBase> panels = new List<ToastInfoPanelBase>();
		panels.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_FindOrcs_Completion")));
		EventManager.AddEvent(new UIToastAddEvent(ToastTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_FindOrcs_Heading"), panels)));
	}
	
}
