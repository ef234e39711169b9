/*
 * Hidden trophy quest with numTrophies 16 that queues Trophy17Quest on completion.
 */
using System.Collections.Generic;
using CodeControl;
using Caldenex;
using Caldenex.CodeControl;
using BrireraTween;
using Ionic.Zlib;

public class Trophy16Quest : TrophyQuestBase
{
	public Trophy16Quest()
	{
		active = true;
        hidden = true;
		numTrophies = 16;
		
		AddCompletionEvent(typeof(QuestAddEvent), new object[] {typeof(Trophy17Quest)});
		
		name = "Trophy 16";
		description = "Find 16 new trophies";
	}
	
	public override void DoCompletionToast()
	{
		// The toast has two panels from this quest's completion keys, shown in the order they are
		// added.
		List<ToastInfoPanelBase> infoPanels = new List<ToastInfoPanelBase>();
		infoPanels.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Trophy16Quest_Completion")));
		infoPanels.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Trophy16Quest_Completion02")));
		EventManager.AddEvent(new UIToastAddEvent(ToastTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Trophy15Quest_Heading"), infoPanels)));
	}
}
