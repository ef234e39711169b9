/*
 * Sets up a hidden victory quest that requires both the Thief class and the Human race, with one
 * EasyThiefDungeon goal and a 150 reward. Unlike most Easy quests, its completion event names
 * ThiefQuest_02 directly instead of an intro quest.
 */
using System.Collections.Generic;
using UnityEngine;
public class EasyThiefQuest : VictoryQuestBase
{
	public EasyThiefQuest()
	{
		active = true;
		hidden = true;
		prepListBan = false;
		classList.Add(typeof(ClassThief));
		// The Easy quests shown here set a race only in this one. ThiefQuest_02 repeats the same
		// class and race pair.
		raceList.Add(typeof(RaceHuman));
		reward = 150;
		dungeonGoal.Add(typeof(EasyThiefDungeon), 1);
		AddCompletionEvent(typeof(QuestAddEvent), new object[]
		{
			typeof(ThiefQuest_02)
		});
		name = TextManager.getTextManager().GetText("Quest_EasyThief_Name");
		description = TextManager.getTextManager().GetText("Quest_EasyThief_Description");
	}
	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
		list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_EasyThief_Completion")));
		EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, list)));
	}
}
