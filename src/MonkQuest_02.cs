/*
 * Sets up the hidden Monk victory quest. It names its dungeon through dungeonType
 * (SilverMonkDungeon) instead of a dungeonGoal count, fills a 30-entry prepList, sets the same
 * PuristAccolade as MonkQuest_01 and gives a CorrosiveGloveItem. It is added by
 * MonkQuest_02_Intro, and on completion it registers MonkQuest_03 directly and shows its toast.
 */
using System.Collections.Generic;
using UnityEngine;
public class MonkQuest_02 : VictoryQuestBase
{
	public MonkQuest_02()
	{
		active = true;
		hidden = true;
		classList.Add(typeof(ClassMonk));
		// prepListBan is never assigned here, so these 30 entries are read with the base class's
		// default for that flag. The list covers glyph magnets, pickup swaps, ThiefDen, every
		// Church god choice and Church_Conjunction, LockerSlot, Bazaar and BlackSmith.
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
		// accolade is set even though this class derives from VictoryQuestBase rather than
		// AccoladeQuestBase.
		accolade = typeof(PuristAccolade);
		rewardItem = new CorrosiveGloveItem();
		dungeonType = typeof(SilverMonkDungeon);
		AddCompletionEvent(typeof(QuestAddEvent), new object[]
		{
			typeof(MonkQuest_03)
		});
		name = TextManager.getTextManager().GetText("Quest_Monk02_Name");
		description = TextManager.getTextManager().GetText("Quest_Monk02_Description");
		hint = TextManager.getTextManager().GetText("ClassChallenge_Unavailable_Monk02");
		// This building position, (12.2, 4), differs from MonkQuest_01 at (6.7, 5.7) and
		// MonkQuest_03 at (9.2, 3).
		buildingPos = new Vector2(12.2f, 4f);
	}
	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
		list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Monk02_Completion")));
		EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, list)));
	}
}
