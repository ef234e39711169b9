/*
 * Sets up the hidden Rogue quest whose goal is one GoldRogueDungeon and whose reward is a
 * MidasGloveItem. It fills a 25-entry prepList and never assigns prepListBan. On completion it
 * registers RogueQuest_02_Intro, which then waits on FindTikkiTookiQuest before adding
 * RogueQuest_03.
 */
using System.Collections.Generic;
using UnityEngine;
public class RogueQuest_02 : VictoryQuestBase
{
	public RogueQuest_02()
	{
		active = true;
		hidden = true;
		prepList.Add(typeof(GlyphMagnet_Fireball));
		prepList.Add(typeof(GlyphMagnet_Extra));
		prepList.Add(typeof(GlyphMagnet_Defend));
		prepList.Add(typeof(PickupSwap_HealthForAttack));
		prepList.Add(typeof(PickupSwap_AttackForMana));
		prepList.Add(typeof(PickupSwap_ManaForHealth));
		// Only seven god choices are listed here. Church_ChooseGod_Dracul, which is present in the
		// Fighter, Monk and Priest lists, is not added.
		prepList.Add(typeof(Church_ChooseGod_Binlor));
		prepList.Add(typeof(Church_ChooseGod_Mystera));
		prepList.Add(typeof(Church_ChooseGod_GlowingGuardian));
		prepList.Add(typeof(Church_ChooseGod_TikkiTooki));
		prepList.Add(typeof(Church_ChooseGod_Earthmother));
		prepList.Add(typeof(Church_ChooseGod_Jehora));
		prepList.Add(typeof(Church_ChooseGod_Taurog));
		prepList.Add(typeof(Church_Conjunction));
		prepList.Add(typeof(LockerSlot));
		prepList.Add(typeof(Bazaar_SummonShop));
		prepList.Add(typeof(Bazaar_Apothecary));
		prepList.Add(typeof(Bazaar_QuestItems));
		prepList.Add(typeof(Bazaar_Tier3Items));
		prepList.Add(typeof(BlackSmith_BearMace));
		prepList.Add(typeof(BlackSmith_ReallyBigSword));
		prepList.Add(typeof(BlackSmith_Sword));
		prepList.Add(typeof(BlackSmith_Shield));
		prepList.Add(typeof(BlackSmith_Badge));
		prepList.Add(typeof(BlackSmith_Whistle));
		rewardItem = new MidasGloveItem();
		classList.Add(typeof(ClassRogue));
		// The Rogue chain uses Gold here and Silver in RogueQuest_03, the reverse of the Fighter,
		// Paladin and Priest chains.
		dungeonGoal.Add(typeof(GoldRogueDungeon), 1);
		AddCompletionEvent(typeof(QuestAddEvent), new object[]
		{
			typeof(RogueQuest_02_Intro)
		});
		name = TextManager.getTextManager().GetText("Quest_Rogue02_Name");
		description = TextManager.getTextManager().GetText("Quest_Rogue02_Description");
	}
	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
		list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Rogue02_Completion")));
		EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, list)));
	}
}
