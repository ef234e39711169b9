/*
 * Sets up a visible quest linked to the gnome set piece and gnome dungeon and handled by
 * FindGnomesQuestHandler. When it completes, it spawns the level-0 gnome home, adds the first
 * gnome build quest and shows a quest toast with a completion text panel.
 */
using System.Collections.Generic;
using UnityEngine;

// Fire quest on see a gnome dungeon
public class FindGnomesQuest : QuestBase {

	public FindGnomesQuest() : base() {
		active = true;
		hidden = false;
		setPiece = typeof(GnomeSetPiece);
		dungeonType = typeof(GnomeDungeon);
		questHandlerType = typeof(FindGnomesQuestHandler);
		// QuestBase.DoCompletion queues the completion events in the order they were added, so the
		// home spawn is queued before the follow-up quest.
		AddCompletionEvent(typeof(BuildingSpawnEvent), new object[] {typeof(GnomeHome_lvl0)});
		AddCompletionEvent(typeof(QuestAddEvent), new object[] {typeof(GnomeBuildQuest1)});

		name = TextManager.getTextManager().GetText("Quest_FindGnomes_Name");
		description = TextManager.getTextManager().GetText("Quest_FindGnomes_Description");
		questInfoHeader = TextManager.getTextManager().GetText("Quest_FindGnomes_Info_Header");
		questInfoTooltip = TextManager.getTextManager().GetText("Quest_FindGnomes_Info_Tooltip");
		questInfoSpriteNum = 22532;
		buildingPos = new UnityEngine.Vector2(7f, 10.5f);
	}

	public override void DoCompletionToast() {
		List<ToastInfoPanelBase> panels = new List<ToastInfoPanelBase>();
		panels.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_FindGnomes_Completion")));
		EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, panels)));
	}
	
}
