/*
 * Sets up a hidden victory quest for the Priest class with one EasyPriestDungeon goal and a 150
 * reward. On completion it registers PriestQuest_02_Intro and shows the localized completion
 * toast.
 */
using System.Collections.Generic;
using UnityEngine;
public class EasyPriestQuest : VictoryQuestBase
{
	public EasyPriestQuest()
	{
		active = true;
		hidden = true;
		prepListBan = false;
		classList.Add(typeof(ClassPriest));
		reward = 150;
		dungeonGoal.Add(typeof(EasyPriestDungeon), 1);
		AddCompletionEvent(typeof(QuestAddEvent), new object[]
		{
			typeof(PriestQuest_02_Intro)
		});
		name = TextManager.getTextManager().GetText("Quest_EasyPriest_Name");
		description = TextManager.getTextManager().GetText("Quest_EasyPriest_Description");
	}
	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
		list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_EasyPriest_Completion")));
		EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, list)));
	}
}
