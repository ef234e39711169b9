/*
 * Hidden trophy quest with numTrophies 18 that ends the shown chain. Unlike the earlier trophy
 * quests, its name and description come from text keys.
 */
using System.Collections.Generic;
using CodeControl;
using Caldenex;
using Caldenex.CodeControl;
using BrireraTween;
using Ionic.Zlib;

public class Trophy18Quest : TrophyQuestBase
{
	public Trophy18Quest()
	{
		active = true;
        hidden = true;
		numTrophies = 18;
		
		// Demolishes the taunt building spawned by Trophy17Quest and spawns the real tower
		// building, then queues GoatTowerQuest01.
		AddCompletionEvent(typeof(DungeonBuildingDemolishEvent), new object[] {typeof(TowerDungeon_Building_Taunt)});
		AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[] {typeof(TowerDungeon_Building)});
		AddCompletionEvent(typeof(QuestAddEvent), new object[] {typeof(GoatTowerQuest01)});
		
		name = TextManager.getTextManager().GetText("Quest_Trophy18Quest_Name");
		description = TextManager.getTextManager().GetText("Quest_Trophy18Quest_Description");
	}
	
	public override void DoCompletionToast()
	{
		// Builds a single text panel and posts it under the heading key as a UIToastAddEvent
		// through EventManager.
		List<ToastInfoPanelBase> infoPanels = new List<ToastInfoPanelBase>();
		infoPanels.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Trophy18Quest_Completion")));
		EventManager.AddEvent(new UIToastAddEvent(ToastTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Trophy18Quest_Heading"), infoPanels)));
		
	}
}
