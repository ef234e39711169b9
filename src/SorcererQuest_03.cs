/*
 * Sets up the last Sorcerer quest here, with one SilverSorcererDungeon goal, an empty prepList
 * with prepListBan false, and no reward or completion event. SorcererQuest_02 adds it.
 */
using System.Collections.Generic;
using UnityEngine;
public class SorcererQuest_03 : VictoryQuestBase
{
	public SorcererQuest_03()
	{
		active = true;
		hidden = true;
		classList.Add(typeof(ClassSorcerer));
		prepListBan = false;
		dungeonGoal.Add(typeof(SilverSorcererDungeon), 1);
		name = TextManager.getTextManager().GetText("Quest_Sorcerer03_Name");
		description = TextManager.getTextManager().GetText("Quest_Sorcerer03_Description");
	}
	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
		list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Sorcerer03_Completion")));
		EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, list)));
	}
}
