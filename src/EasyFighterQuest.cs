/*
 * Sets up a hidden victory quest for the Fighter class with one EasyFighterDungeon goal and a 150
 * reward. Its completion event names FighterQuest_02_Intro, which waits on WizardGatewayQuest01
 * before it adds FighterQuest_02.
 */
using System.Collections.Generic;
using UnityEngine;
public class EasyFighterQuest : VictoryQuestBase
{
	public EasyFighterQuest()
	{
		active = true;
		hidden = true;
		prepListBan = false;
		classList.Add(typeof(ClassFighter));
		reward = 150;
		dungeonGoal.Add(typeof(EasyFighterDungeon), 1);
		AddCompletionEvent(typeof(QuestAddEvent), new object[]
		{
			typeof(FighterQuest_02_Intro)
		});
		name = TextManager.getTextManager().GetText("Quest_EasyFighter_Name");
		description = TextManager.getTextManager().GetText("Quest_EasyFighter_Description");
	}
	/// <summary>
	/// Wraps a single text panel and this quest in a ToastQuestPanel, then posts the toast through
	/// EventManager.AddEvent.
	/// </summary>
	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
		list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_EasyFighter_Completion")));
		EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, list)));
	}
}
