/*
 * Sets up the hidden Priest quest whose goal is one SilverPriestDungeon and whose reward is a
 * StoneSigilItem. It fills the largest prepList among the Priest quests, 29 entries, and never
 * assigns prepListBan, so the base default applies. It is added by PriestQuest_02_Intro, and on
 * completion it registers PriestQuest_03_Intro.
 */
using System.Collections.Generic;
using UnityEngine;
public class PriestQuest_02 : VictoryQuestBase
{
	public PriestQuest_02()
	{
		active = true;
		hidden = true;
		// The 29 entries are glyph magnets, pickup swaps, four ThiefDen entries, all eight god
		// choices, Church_Conjunction, LockerSlot, three Alchemist seals and six BlackSmith
		// entries. Unlike FighterQuest_03 and MonkQuest_02, the list has no Bazaar types.
		prepList.Add(typeof(GlyphMagnet_Fireball));
		prepList.Add(typeof(GlyphMagnet_Extra));
		prepList.Add(typeof(GlyphMagnet_Defend));
		prepList.Add(typeof(PickupSwap_HealthForAttack));
		prepList.Add(typeof(PickupSwap_AttackForMana));
		prepList.Add(typeof(PickupSwap_ManaForHealth));
		prepList.Add(typeof(ThiefDen_Bear));
		prepList.Add(typeof(ThiefDen_BossBet));
		prepList.Add(typeof(ThiefDen_Smugglers));
		prepList.Add(typeof(ThiefDen_Market));
		prepList.Add(typeof(Church_ChooseGod_Binlor));
		prepList.Add(typeof(Church_ChooseGod_Dracul));
		prepList.Add(typeof(Church_ChooseGod_Mystera));
		prepList.Add(typeof(Church_ChooseGod_GlowingGuardian));
		prepList.Add(typeof(Church_ChooseGod_TikkiTooki));
		prepList.Add(typeof(Church_ChooseGod_Earthmother));
		prepList.Add(typeof(Church_ChooseGod_Jehora));
		prepList.Add(typeof(Church_ChooseGod_Taurog));
		prepList.Add(typeof(Church_Conjunction));
		prepList.Add(typeof(LockerSlot));
		prepList.Add(typeof(Alchemist_CompressionSeal));
		prepList.Add(typeof(Alchemist_TransmutationSeal));
		prepList.Add(typeof(Alchemist_TranslocationSeal));
		prepList.Add(typeof(BlackSmith_BearMace));
		prepList.Add(typeof(BlackSmith_ReallyBigSword));
		prepList.Add(typeof(BlackSmith_Sword));
		prepList.Add(typeof(BlackSmith_Shield));
		prepList.Add(typeof(BlackSmith_Badge));
		prepList.Add(typeof(BlackSmith_Whistle));
		classList.Add(typeof(ClassPriest));
		// The item is created per instance, like every rewardItem assigned in these constructors.
		rewardItem = new StoneSigilItem();
		dungeonGoal.Add(typeof(SilverPriestDungeon), 1);
		AddCompletionEvent(typeof(QuestAddEvent), new object[]
		{
			typeof(PriestQuest_03_Intro)
		});
		name = TextManager.getTextManager().GetText("Quest_Priest02_Name");
		description = TextManager.getTextManager().GetText("Quest_Priest02_Description");
		hint = TextManager.getTextManager().GetText("ClassChallenge_Unavailable_Priest02");
	}
	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
		list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Priest02_Completion")));
		EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, list)));
	}
}
