/*
 * Third Bazaar level. Upgrading unlocks when BazaarQuest5 is completed at panel creation.
 * SetupSlots adds a summon shop and an apothecary and raises an accolade event. The shop pool,
 * with a count of 6, mixes tier 1 items, the quest item pool and, while an AlchemistQuest is
 * active, the alchemist stone item. Upgrade queues the spawn event for Bazaar_lvl3.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class Bazaar_lvl2 : BuildingBase
{
	public Bazaar_lvl2() : base(KingdomManager.interfaceManager.KingdomPanel)
	{
		canUpgrade = false;
		upgradeCost = 1250;
		name = "Bazaar02";
		string textureString = "textures/Buildings/AdventurersGuild_lvl1";
		buildingButton = TextButton.CreateNew(7f, 1f, TextManager.getTextManager().GetText("Bazaar_Name02"));
		parentPanel.AddChild(buildingButton);
		buildingButton.transform.localPosition = new UnityEngine.Vector3(12f, 5.5f, -1f);
		buildingButton.ToolTip = TextManager.getTextManager().GetText("Bazaar_ToolTip02");
		buildingButton.AddEvent(MouseEventType.mouseClick, typeof(UIShowBuildingPanelEvent), new object[] { this } );
		seriesBuildings.Add(typeof(Bazaar_lvl0));
		seriesBuildings.Add(typeof(Bazaar_lvl1));
		seriesBuildings.Add(typeof(Bazaar_lvl3));
	}

	protected override void CreateBuildingPanel()
	{
		foreach(Type quest in KingdomManager.questManager.CompleteQuests)
			if(quest == typeof(BazaarQuest5))
				canUpgrade = true;
		
		buildingPanel = BuildingBasePanel.CreateNew(this);
	}

	protected override void SetupSlots()
	{
		base.SetupSlots();
		slots.Add(new Bazaar_SummonShop());
		slots.Add(new Bazaar_Apothecary());

		// The PuristAccolade event is queued every time SetupSlots runs, after the two slots are
		// added.
		EventManager.AddEvent(new AccoladeAvailableEvent(new PuristAccolade()));
	}

	public override void AddShopPool()
	{
		InfoCarrier.GetInfoCarrier().ShopCount = 6;
		KingdomManager.kingdom.ShopItems.AddRange(InfoCarrier.GetInfoCarrier().itemTier1);

		bool hasItem = false;
		// The loop tests CurrentQuests, not completed ones, so the stone item is offered only
		// while AlchemistQuest is in progress. Several matching quests still add it only once,
		// because the flag is checked after the loop.
		foreach(var quest in KingdomManager.questManager.CurrentQuests)
		{
			if(quest.GetType() == typeof(AlchemistQuest))
				hasItem = true;
		}
		if(hasItem)
			KingdomManager.kingdom.ShopItems.Add(typeof(AlchemistQuestStoneItem));

		KingdomManager.kingdom.ShopItems.AddRange(InfoCarrier.GetInfoCarrier().QuestItemPool);
		Debug.Log("NUMBER OF QUEST ITEMS:" + InfoCarrier.GetInfoCarrier().QuestItemPool.Count);
		base.AddShopPool();
	}

	public override void Upgrade()
	{
		base.Upgrade();

		EventManager.AddEvent(new BuildingSpawnEvent(typeof(Bazaar_lvl3)));
	}
}
