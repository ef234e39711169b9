/*
 * Hidden trophy quest with numTrophies 15. On completion it branches the chain by queuing both
 * Trophy16Quest and RandomQuest.
 */
using System.Collections.Generic;
using CodeControl;
using Caldenex;
using Caldenex.CodeControl;
using BrireraTween;
using Ionic.Zlib;

public class Trophy15Quest : TrophyQuestBase
{
	public Trophy15Quest()
	{
		active = true;
        hidden = true;
		numTrophies = 15;
		
		AddCompletionEvent(typeof(QuestAddEvent), new object[] {typeof(Trophy16Quest)});
		// A second QuestAddEvent entry; each entry names one quest type, so two entries are needed
		// for two quests.
		AddCompletionEvent(typeof(QuestAddEvent), new object[] {typeof(RandomQuest)});
		
		name = "Trophy 15";
		description = "Find 15 new trophies";
	}
	
	public override void DoCompletionToast()
	{
		// The toast has two text panels, shown in the order they are added, under one heading
		// posted through EventManager.
		List<ToastInfoPanelBase> infoPanels = new List<ToastInfoPanelBase>();
		infoPanels.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Trophy15Quest_Completion")));
		infoPanels.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Trophy15Quest_Completion02")));
		EventManager.AddEvent(new UIToastAddEvent(ToastTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Trophy15Quest_Heading"), infoPanels)));
	}
}
