/*
 * Sets up a hidden, active victory quest for the Bloodmage class whose single goal is one
 * EasyBloodMageDungeon. Completing it pays 350, registers a QuestAddEvent carrying
 * BloodMageQuest_02_Intro and shows a one-panel toast with the localized completion text.
 */
using System.Collections.Generic;
using UnityEngine;
public class EasyBloodMageQuest : VictoryQuestBase
{
	public EasyBloodMageQuest()
	{
		active = true;
		hidden = true;
		prepListBan = false;
		classList.Add(typeof(ClassBloodmage));
		// 350 matches EasyPaladinQuest, while the Fighter, Priest, Thief and Wizard variants set
		// 150.
		reward = 350;
		dungeonGoal.Add(typeof(EasyBloodMageDungeon), 1);
		AddCompletionEvent(typeof(QuestAddEvent), new object[]
		{
			typeof(BloodMageQuest_02_Intro)
		});
		name = TextManager.getTextManager().GetText("Quest_EasyBloodMage_Name");
		description = TextManager.getTextManager().GetText("Quest_EasyBloodMage_Description");
	}
	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
		list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_EasyBloodMage_Completion")));
		EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, list)));
	}
}
