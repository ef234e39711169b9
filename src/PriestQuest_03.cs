/*
 * Sets up the last Priest quest here, with one GoldPriestDungeon goal, an empty prepList with
 * prepListBan false, and a hint. It has no reward and no completion event. PriestQuest_03_Intro
 * adds it once FindPactmakerMultiQuest04 is done.
 */
using System.Collections.Generic;
using UnityEngine;
public class PriestQuest_03 : VictoryQuestBase
{
	public PriestQuest_03()
	{
		active = true;
		hidden = true;
		classList.Add(typeof(ClassPriest));
		prepListBan = false;
		dungeonGoal.Add(typeof(GoldPriestDungeon), 1);
		name = TextManager.getTextManager().GetText("Quest_Priest03_Name");
		description = TextManager.getTextManager().GetText("Quest_Priest03_Description");
		hint = TextManager.getTextManager().GetText("ClassChallenge_Unavailable_Priest03");
	}
	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
		list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Priest03_Completion")));
		EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, list)));
	}
}
