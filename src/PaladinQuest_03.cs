/*
 * Sets up the last Paladin quest here, with one GoldPaladinDungeon goal, an empty prepList,
 * prepListBan false and a hint. It has no reward and no completion event. PaladinQuest_03_Intro
 * adds it.
 */
using System.Collections.Generic;
using UnityEngine;
public class PaladinQuest_03 : VictoryQuestBase
{
	public PaladinQuest_03()
	{
		active = true;
		hidden = true;
		prepListBan = false;
		classList.Add(typeof(ClassPaladin));
		dungeonGoal.Add(typeof(GoldPaladinDungeon), 1);
		name = TextManager.getTextManager().GetText("Quest_Paladin03_Name");
		description = TextManager.getTextManager().GetText("Quest_Paladin03_Description");
		hint = TextManager.getTextManager().GetText("ClassChallenge_Unavailable_Paladin03");
	}
	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
		list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Paladin03_Completion")));
		EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, list)));
	}
}
