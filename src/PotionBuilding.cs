/*
 * Potion building whose current prep is the kingdom's potion set; the constructor refreshes all
 * panels after assigning it. Slot setup adds one building slot and the antidote slot type after
 * the base slots. The shop pool gains a bazaar scroll when the economy quest is complete but the
 * bazaar quest is not.
 */
using System;
using UnityEngine;

public class PotionBuilding : BuildingBase
{
	public PotionBuilding() : base(KingdomManager.interfaceManager.KingdomPanel)
	{
		this.canUpgrade = false;
		this.upgradeCost = 200;
		this.name = "Witch01";
		string path = "textures/Buildings/AdventurersGuild_lvl1";
		this.buildingButton = TextButton.CreateNew(7f, 1f, TextManager.getTextManager().GetText("Witch_Name01"));
		this.buildingButton.transform.position = new Vector3(12f, 24f, -1f);
		this.buildingButton.ToolTip = TextManager.getTextManager().GetText("Witch_ToolTip01");
		this.currentPrep = KingdomManager.kingdom.Potions;
		KingdomManager.interfaceManager.RefreshPanels();
	}

	protected override void CreateBuildingPanel()
	{
		this.buildingPanel = BuildingBasePanel.CreateNew(this);
	}

	protected override void SetupSlots()
	{
		base.SetupSlots();
		this.slots.Add(new BuildingSlot());
		this.slotTypes.Add(typeof(Witch_Antidote));
	}

	public override void AddShopPool()
	{
		bool flag = false;
		bool flag2 = false;
		// Scans every completed quest once, noting whether each of the two quests appears.
		foreach (Type type in KingdomManager.questManager.CompleteQuests)
		{
			if (type == typeof(BazaarQuest))
			{
				flag = true;
			}
			if (type == typeof(StimulateEconomyQuest))
			{
				flag2 = true;
			}
		}
		// Example: economy quest done and bazaar quest not, so the shop count becomes 1 and the
		// scroll is added; with both done, only the base pool runs.
		if (!flag && flag2)
		{
			InfoCarrier.GetInfoCarrier().ShopCount = 1;
			KingdomManager.kingdom.ShopItems.Add(typeof(BazaarScrollItem));
		}
		base.AddShopPool();
	}
}
