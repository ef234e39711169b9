/*
 * Sets up a hidden victory quest for the Paladin class with one EasyPaladinDungeon goal and a 350
 * reward. It is the quest that PaladinQuest_01_Intro adds, and its completion event names
 * PaladinQuest_02_Intro.
 */
using System.Collections.Generic;
using UnityEngine;
public class EasyPaladinQuest : VictoryQuestBase
{
	public EasyPaladinQuest()
	{
		active = true;
		hidden = true;
		prepListBan = false;
		classList.Add(typeof(ClassPaladin));
		reward = 350;
		dungeonGoal.Add(typeof(EasyPaladinDungeon), 1);
		AddCompletionEvent(typeof(QuestAddEvent), new object[]
		{
			typeof(PaladinQuest_02_Intro)
		});
		name = TextManager.getTextManager().GetText("Quest_EasyPaladin_Name");
		description = TextManager.getTextManager().GetText("Quest_EasyPaladin_Description");
		// This is the only Easy quest that sets hint. Like name and description, the text is
		// looked up once and stored when the quest is built.
		hint = TextManager.getTextManager().GetText("ClassChallenge_Unavailable_Paladin01");
	}
	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
		list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_EasyPaladin_Completion")));
		EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, list)));
	}
}
