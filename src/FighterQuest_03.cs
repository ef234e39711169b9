/*
 * Sets up the last Fighter quest here, whose goal is one GoldFighterDungeon. It has no reward and
 * registers no completion event. It fills a 24-entry prepList with glyph magnets, pickup swaps,
 * all eight Church god choices, Church_Conjunction, LockerSlot, four Bazaar entries and four
 * ThiefDen entries. It never assigns prepListBan, so that flag keeps whatever value the base class
 * gives it.
 */
using System.Collections.Generic;
using UnityEngine;
public class FighterQuest_03 : VictoryQuestBase
{
	public FighterQuest_03()
	{
		active = true;
		hidden = true;
		// The order of these entries differs from MonkQuest_02 and PriestQuest_02, although the
		// set of entries largely overlaps theirs.
		prepList.Add(typeof(GlyphMagnet_Fireball));
		prepList.Add(typeof(GlyphMagnet_Extra));
		prepList.Add(typeof(GlyphMagnet_Defend));
		prepList.Add(typeof(PickupSwap_HealthForAttack));
		prepList.Add(typeof(PickupSwap_AttackForMana));
		prepList.Add(typeof(PickupSwap_ManaForHealth));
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
		prepList.Add(typeof(ThiefDen_BossBet));
		prepList.Add(typeof(ThiefDen_Bear));
		prepList.Add(typeof(ThiefDen_Market));
		prepList.Add(typeof(ThiefDen_Smugglers));
		classList.Add(typeof(ClassFighter));
		dungeonGoal.Add(typeof(GoldFighterDungeon), 1);
		name = TextManager.getTextManager().GetText("Quest_Fighter03_Name");
		description = TextManager.getTextManager().GetText("Quest_Fighter03_Description");
	}
	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
		list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Fighter03_Completion")));
		EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, list)));
	}
}
