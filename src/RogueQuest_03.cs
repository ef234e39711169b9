/*
 * Sets up the last Rogue quest here, with one SilverRogueDungeon goal, an empty prepList with
 * prepListBan false, and a hint. It has no reward and no completion event, and it is reached only
 * through RogueQuest_02_Intro.
 */
using System.Collections.Generic;
using UnityEngine;
public class RogueQuest_03 : VictoryQuestBase
{
	public RogueQuest_03()
	{
		active = true;
		hidden = true;
		classList.Add(typeof(ClassRogue));
		prepListBan = false;
		dungeonGoal.Add(typeof(SilverRogueDungeon), 1);
		name = TextManager.getTextManager().GetText("Quest_Rogue03_Name");
		description = TextManager.getTextManager().GetText("Quest_Rogue03_Description");
		hint = TextManager.getTextManager().GetText("ClassChallenge_Unavailable_Rogue03");
	}
	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
		list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Rogue03_Completion")));
		EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, list)));
	}
}
