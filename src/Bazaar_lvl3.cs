/*
 * Final Bazaar level. It cannot upgrade, uses the BazaarPanel instead of BuildingBasePanel, and
 * sets its sales interaction types to Lockerable. Its slots add a summon shop, an apothecary,
 * quest items and tier 3 items. Its shop pool, with a count of 8, combines tier 1 items, the
 * alchemist stone while AlchemistQuest is current, the quest item pool and tier 3 items.
 * SetStateOverlay further limits the loot indicator after the base overlay has set it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class Bazaar_lvl3 : BuildingBase
{
	public Bazaar_lvl3() : base(KingdomManager.interfaceManager.KingdomPanel)
	{
		canUpgrade = false;
		upgradeCost = 200;
		name = "Bazaar03";
		string textureString = "textures/Buildings/AdventurersGuild_lvl1";
		buildingButton = TextButton.CreateNew(7f, 1f, TextManager.getTextManager().GetText("Bazaar_Name03"));
		parentPanel.AddChild(buildingButton);
		buildingButton.transform.localPosition = new UnityEngine.Vector3(12f, 5.5f, -1f);
		buildingButton.ToolTip = TextManager.getTextManager().GetText("Bazaar_ToolTip03");
		buildingButton.AddEvent(MouseEventType.mouseClick, typeof(UIShowBuildingPanelEvent), new object[] { this } );
		// Among the Bazaar levels, only this one sets salesInteractionTypes.
		salesInteractionTypes = InventoryItemType.Lockerable;
			seriesBuildings.Add(typeof(Bazaar_lvl0));
			seriesBuildings.Add(typeof(Bazaar_lvl1));
			seriesBuildings.Add(typeof(Bazaar_lvl2));
	}
	protected override void CreateBuildingPanel(){
		buildingPanel = BazaarPanel.CreateNew(this);
	}

	protected override void SetupSlots (){
		base.SetupSlots();
		slots.Add(new Bazaar_SummonShop());
		slots.Add(new Bazaar_Apothecary());
		slots.Add(new Bazaar_QuestItems());
		slots.Add(new Bazaar_Tier3Items());
	}

	public override void AddShopPool()
	{
		// Pool order is tier 1, then the optional stone item, then the quest pool, then tier 3.
		// The ShopCount of 8 is the largest across the Bazaar levels, which use 3, 4, 6 and 8.
		InfoCarrier.GetInfoCarrier().ShopCount = 8;
		KingdomManager.kingdom.ShopItems.AddRange(InfoCarrier.GetInfoCarrier().itemTier1);

		bool hasItem = false;
		foreach(var quest in KingdomManager.questManager.CurrentQuests)
		{
			if(quest.GetType() == typeof(AlchemistQuest))
				hasItem = true;
		}
		if(hasItem)
			KingdomManager.kingdom.ShopItems.Add(typeof(AlchemistQuestStoneItem));

		KingdomManager.kingdom.ShopItems.AddRange(InfoCarrier.GetInfoCarrier().QuestItemPool);
		KingdomManager.kingdom.ShopItems.AddRange(InfoCarrier.GetInfoCarrier().itemTier3);
		Debug.Log("NUMBER OF QUEST ITEMS:" + InfoCarrier.GetInfoCarrier().QuestItemPool.Count);
		base.AddShopPool();
	}

	public override void SetStateOverlay(KingdomState kingdomStates)
	{
		base.SetStateOverlay(kingdomStates);

		// Only in the Building state, and only when the base overlay left the loot indicator
		// visible, is it kept on. That needs more than four veto items, or any one of the four
		// VetoSlotMultiQuest quests completed. Otherwise it is hidden.
		if(kingdomStates == KingdomState.Building)
		{
			if(lootIndicator.Visible)
			{
				bool veto = false;

				// The test is strictly more than four. With exactly four veto items, the indicator
				// still needs one of the listed quests to stay visible.
				if(KingdomManager.kingdom.VetoItems.Count > 4)
					veto = true;

				foreach(Type quest in KingdomManager.questManager.CompleteQuests)
				{
					if(quest == typeof(VetoSlotMultiQuest_Guild) || quest == typeof(VetoSlotMultiQuest_Thief) || quest == typeof(VetoSlotMultiQuest_Church) || quest == typeof(VetoSlotMultiQuest_Wizard))
					{
						veto = true;
						break;
					}
				}

				lootIndicator.Visible = veto;
			}
		}
	}
}
