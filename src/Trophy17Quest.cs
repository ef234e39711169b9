/*
 * Hidden trophy quest with numTrophies 17. On completion it queues Trophy18Quest and spawns
 * TowerDungeon_Building_Taunt.
 */
using System.Collections.Generic;
using CodeControl;
using Caldenex;
using Caldenex.CodeControl;
using BrireraTween;
using Ionic.Zlib;

public class Trophy17Quest : TrophyQuestBase
{
	public Trophy17Quest()
	{
		active = true;
        hidden = true;
		numTrophies = 17;
		
		AddCompletionEvent(typeof(QuestAddEvent), new object[] {typeof(Trophy18Quest)});
		// Trophy18Quest later demolishes this taunt building and replaces it with
		// TowerDungeon_Building.
		AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[] {typeof(TowerDungeon_Building_Taunt)});
		
		name = "Trophy 17";
		description = "Find 17 new trophies";
	}
	
	public override void DoCompletionToast()
	{
		// The toast has three text panels, shown in the order they are added, under one heading.
		List<ToastInfoPanelBase> infoPanels = new List<ToastInfoPanelBase>();
		infoPanels.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Trophy17Quest_Completion")));
		infoPanels.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Trophy17Quest_Completion02")));
		infoPanels.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Trophy17Quest_Completion03")));
		EventManager.AddEvent(new UIToastAddEvent(ToastTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Trophy17Quest_Heading"), infoPanels)));
	}
}
