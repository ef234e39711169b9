/*
 * Sets up a visible quest linked to the halfling set piece and halfling dungeon, with its own info
 * header, tooltip and sprite number. When it completes, it spawns the level-0 halfling home, adds
 * the first halfling build quest and posts a quest toast that carries the completion text.
 */
using System.Collections.Generic;
using UnityEngine;

// Fire quest on see a halfling dungeon
public class FindHalflingsQuest : QuestBase {

	public FindHalflingsQuest() : base() {
		active = true;
		hidden = false;
		setPiece = typeof(HalflingSetPiece);
		dungeonType = typeof(HalflingDungeon);
		questHandlerType = typeof(FindHalflingsQuestHandler);
		AddCompletionEvent(typeof(BuildingSpawnEvent), new object[] {typeof(HalflingHome_lvl0)});
		AddCompletionEvent(typeof(QuestAddEvent), new object[] {typeof(HalflingBuildQuest1)});
		
		name = TextManager.getTextManager().GetText("Quest_FindHalflings_Name");
		description = TextManager.getTextManager().GetText("Quest_FindHalflings_Description");
		questInfoHeader = TextManager.getTextManager().GetText("Quest_FindHalflings_Info_Header");
		questInfoTooltip = TextManager.getTextManager().GetText("Quest_FindHalflings_Info_Tooltip");
		questInfoSpriteNum = 22531;
		// Replaces the QuestBase default of (-3, -3); the gnome quest uses (7, 10.5), which has
		// the same y value.
		buildingPos = new UnityEngine.Vector2(12f, 10.5f);
	}

	public override void DoCompletionToast() {
		List<ToastInfoPanelBase> panels = new List<ToastInfoPanelBase>();
		panels.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_FindHalflings_Completion")));
		EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, panels)));
	}

}
