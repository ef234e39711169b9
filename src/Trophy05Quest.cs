/*
 * Hidden trophy quest with numTrophies 5 that queues Trophy08Quest on completion.
 */
using System.Collections.Generic;
using CodeControl;
using Caldenex;
using Caldenex.CodeControl;
using BrireraTween;
using Ionic.Zlib;

public class Trophy05Quest : TrophyQuestBase
{
	public Trophy05Quest()
	{
		active = true;
        hidden = true;
		numTrophies = 5;
		
		AddCompletionEvent(typeof(QuestAddEvent), new object[] {typeof(Trophy08Quest)});
		
		name = "Trophy 5";
		description = "Find 5 new trophies";
	}
	
	public override void DoCompletionToast()
	{
		// Builds a single text panel and posts it under the heading key as a UIToastAddEvent
		// through EventManager.
		List<ToastInfoPanelBase> infoPanels = new List<ToastInfoPanelBase>();
		infoPanels.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Trophy05Quest_Completion")));
        EventManager.AddEvent(new UIToastAddEvent(ToastTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Trophy05Quest_Heading"), infoPanels)));
	}
}
