/*
 * Hidden trophy quest with numTrophies 8 that queues Trophy12Quest on completion.
 */
using System.Collections.Generic;
using CodeControl;
using Caldenex;
using Caldenex.CodeControl;
using BrireraTween;
using Ionic.Zlib;

public class Trophy08Quest : TrophyQuestBase
{
	public Trophy08Quest()
	{
		active = true;
        hidden = true;
		numTrophies = 8;
		
		AddCompletionEvent(typeof(QuestAddEvent), new object[] {typeof(Trophy12Quest)});
		
		name = "Trophy 8";
		description = "Find 8 new trophies";
	}
	
	public override void DoCompletionToast()
	{
		// Builds a single text panel and posts it under the heading key as a UIToastAddEvent
		// through EventManager.
		List<ToastInfoPanelBase> infoPanels = new List<ToastInfoPanelBase>();
		infoPanels.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Trophy08Quest_Completion")));
        EventManager.AddEvent(new UIToastAddEvent(ToastTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Trophy08Quest_Heading"), infoPanels)));
	}
}
