/*
 * Sets up the hidden Paladin quest whose goal is one SilverPaladinDungeon and whose reward is an
 * AgnosticItem. It fills a nine-entry prepList, the three Alchemist seals plus six BlackSmith
 * entries, while prepListBan is false. It is reached through PaladinQuest_02_Intro, and on
 * completion it registers PaladinQuest_03_Intro.
 */
using System.Collections.Generic;
using UnityEngine;
public class PaladinQuest_02 : VictoryQuestBase
{
	public PaladinQuest_02()
	{
		active = true;
		hidden = true;
		prepListBan = false;
		// The three Alchemist seals also appear in PriestQuest_02, but not in the Fighter, Rogue
		// or Sorcerer lists.
		prepList.Add(typeof(Alchemist_CompressionSeal));
		prepList.Add(typeof(Alchemist_TransmutationSeal));
		prepList.Add(typeof(Alchemist_TranslocationSeal));
		prepList.Add(typeof(BlackSmith_BearMace));
		prepList.Add(typeof(BlackSmith_ReallyBigSword));
		prepList.Add(typeof(BlackSmith_Sword));
		prepList.Add(typeof(BlackSmith_Shield));
		prepList.Add(typeof(BlackSmith_Badge));
		prepList.Add(typeof(BlackSmith_Whistle));
		classList.Add(typeof(ClassPaladin));
		rewardItem = new AgnosticItem();
		dungeonGoal.Add(typeof(SilverPaladinDungeon), 1);
		AddCompletionEvent(typeof(QuestAddEvent), new object[]
		{
			typeof(PaladinQuest_03_Intro)
		});
		name = TextManager.getTextManager().GetText("Quest_Paladin02_Name");
		description = TextManager.getTextManager().GetText("Quest_Paladin02_Description");
		hint = TextManager.getTextManager().GetText("ClassChallenge_Unavailable_Paladin02");
	}
	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
		list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Paladin02_Completion")));
		EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, list)));
	}
}
