/*
 * Sets up the hidden victory quest for Human Thieves that EasyThiefQuest adds. It uses dungeonType
 * SilverThiefDungeon rather than a dungeonGoal count and gives a BalancedSwordItem. On completion
 * it registers ThiefQuest_03_Intro and shows its toast.
 */
using System.Collections.Generic;
using UnityEngine;
public class ThiefQuest_02 : VictoryQuestBase
{
	public ThiefQuest_02()
	{
		active = true;
		hidden = true;
		classList.Add(typeof(ClassThief));
		raceList.Add(typeof(RaceHuman));
		prepListBan = false;
		rewardItem = new BalancedSwordItem();
		dungeonType = typeof(SilverThiefDungeon);
		AddCompletionEvent(typeof(QuestAddEvent), new object[]
		{
			typeof(ThiefQuest_03_Intro)
		});
		name = TextManager.getTextManager().GetText("Quest_Thief02_Name");
		description = TextManager.getTextManager().GetText("Quest_Thief02_Description");
	}
	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
		list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Thief02_Completion")));
		EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, list)));
	}
}
