/*
 * Sets up the hidden Sorcerer quest whose goal is one GoldSorcererDungeon and whose reward is a
 * BlueBeadItem. It fills a 12-entry prepList, six BlackSmith entries plus the glyph magnets and
 * pickup swaps, while prepListBan is false. Its completion event names SorcererQuest_03 directly,
 * with no intro quest.
 */
using System.Collections.Generic;
using UnityEngine;
public class SorcererQuest_02 : VictoryQuestBase
{
	public SorcererQuest_02()
	{
		active = true;
		hidden = true;
		prepListBan = false;
		prepList.Add(typeof(BlackSmith_BearMace));
		prepList.Add(typeof(BlackSmith_ReallyBigSword));
		prepList.Add(typeof(BlackSmith_Sword));
		prepList.Add(typeof(BlackSmith_Shield));
		prepList.Add(typeof(BlackSmith_Badge));
		prepList.Add(typeof(BlackSmith_Whistle));
		prepList.Add(typeof(GlyphMagnet_Fireball));
		prepList.Add(typeof(GlyphMagnet_Extra));
		prepList.Add(typeof(GlyphMagnet_Defend));
		prepList.Add(typeof(PickupSwap_HealthForAttack));
		prepList.Add(typeof(PickupSwap_AttackForMana));
		prepList.Add(typeof(PickupSwap_ManaForHealth));
		classList.Add(typeof(ClassSorcerer));
		rewardItem = new BlueBeadItem();
		// As in the Rogue chain, the Gold dungeon comes before the Silver one used by
		// SorcererQuest_03.
		dungeonGoal.Add(typeof(GoldSorcererDungeon), 1);
		AddCompletionEvent(typeof(QuestAddEvent), new object[]
		{
			typeof(SorcererQuest_03)
		});
		name = TextManager.getTextManager().GetText("Quest_Sorcerer02_Name");
		description = TextManager.getTextManager().GetText("Quest_Sorcerer02_Description");
	}
	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
		list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Sorcerer02_Completion")));
		EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, list)));
	}
}
