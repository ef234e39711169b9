/*
 * Sets up the hidden Fighter quest whose goal is one SilverFighterDungeon and whose reward is a
 * PlatemailItem. It fills prepList with the six BlackSmith entries while prepListBan is false. On
 * completion it registers FighterQuest_03 and shows the completion toast.
 */
using System.Collections.Generic;
using UnityEngine;
public class FighterQuest_02 : VictoryQuestBase
{
	public FighterQuest_02()
	{
		active = true;
		hidden = true;
		prepListBan = false;
		// These six BlackSmith types also appear in the prepLists of PaladinQuest_02,
		// PriestQuest_02, RogueQuest_02, SorcererQuest_02 and MonkQuest_02.
		prepList.Add(typeof(BlackSmith_BearMace));
		prepList.Add(typeof(BlackSmith_ReallyBigSword));
		prepList.Add(typeof(BlackSmith_Sword));
		prepList.Add(typeof(BlackSmith_Shield));
		prepList.Add(typeof(BlackSmith_Badge));
		prepList.Add(typeof(BlackSmith_Whistle));
		// The item is created in the constructor, so each FighterQuest_02 instance holds its own
		// PlatemailItem.
		rewardItem = new PlatemailItem();
		classList.Add(typeof(ClassFighter));
		dungeonGoal.Add(typeof(SilverFighterDungeon), 1);
		AddCompletionEvent(typeof(QuestAddEvent), new object[]
		{
			typeof(FighterQuest_03)
		});
		name = TextManager.getTextManager().GetText("Quest_Fighter02_Name");
		description = TextManager.getTextManager().GetText("Quest_Fighter02_Description");
		hint = TextManager.getTextManager().GetText("ClassChallenge_Unavailable_Fighter02");
	}
	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
		list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Fighter02_Completion")));
		EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, list)));
	}
}
