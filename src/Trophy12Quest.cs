/*
 * Hidden trophy quest with numTrophies 12 that queues Trophy15Quest on completion.
 */
using System.Collections.Generic;
using CodeControl;
using Caldenex;
using Caldenex.CodeControl;
using BrireraTween;
using Ionic.Zlib;

public class Trophy12Quest : TrophyQuestBase
{
	public Trophy12Quest()
	{
		active = true;
        hidden = true;
		numTrophies = 12;
		
		AddCompletionEvent(typeof(QuestAddEvent), new object[] {typeof(Trophy15Quest)});
		
		name = "Trophy 12";
		description = "Find 12 new trophies";
	}	
	
	public override void DoCompletionToast()
	{
		// The toast has two text panels, shown in the order they are added, under one heading
		// posted through EventManager.
		List<ToastInfoPanelBase> infoPanels = new List<ToastInfoPanelBase>();
		infoPanels.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Trophy12Quest_Completion")));
		infoPanels.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Trophy12Quest_Completion02")));
		EventManager.AddEvent(new UIToastAddEvent(ToastTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Trophy12Quest_Heading"), infoPanels)));
	}
}
