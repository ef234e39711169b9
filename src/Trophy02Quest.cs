/*
 * Hidden trophy quest with numTrophies 2, the first of a chain in which each quest queues the
 * next. On completion it queues Trophy05Quest.
 */
using System.Collections.Generic;
using CodeControl;
using Caldenex;
using Caldenex.CodeControl;
using BrireraTween;
using Ionic.Zlib;

public class Trophy02Quest : TrophyQuestBase
{
	public Trophy02Quest()
	{
		active = true;
        hidden = true;
		numTrophies = 2;
		
		AddCompletionEvent(typeof(QuestAddEvent), new object[] {typeof(Trophy05Quest)});
		
		name = "Trophy 2";
		description = "Find 2 new trophies";
	}
	
	public override void DoCompletionToast()
	{
		// The info panels are built first because the toast panel takes the finished list. The
		// toast is posted as a UIToastAddEvent rather than shown directly.
		List<ToastInfoPanelBase> infoPanels = new List<ToastInfoPanelBase>();
		infoPanels.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Trophy02Quest_Completion")));
        EventManager.AddEvent(new UIToastAddEvent(ToastTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Trophy02Quest_Heading"), infoPanels)));
	}
}
