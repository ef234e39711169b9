/*
 * Second Bazaar level. It starts unable to upgrade and gains the option only when its panel is
 * built while BazaarQuest3 is among the completed quests. Its shop pool holds tier 1 items plus
 * the quest item pool, with a shop count of 4. Upgrade queues a spawn event for Bazaar_lvl2.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class Bazaar_lvl1 : BuildingBase
{
	public Bazaar_lvl1() : base(KingdomManager.interfaceManager.KingdomPanel)
	{
		canUpgrade = false;
		upgradeCost = 600;
		name = "Bazaar01";
		string textureString = "textures/Buildings/AdventurersGuild_lvl1";
		buildingButton = TextButton.CreateNew(7f, 1f, TextManager.getTextManager().GetText("Bazaar_Name01"));
		parentPanel.AddChild(buildingButton);
		buildingButton.transform.localPosition = new UnityEngine.Vector3(12f, 5.5f, -1f);
		buildingButton.ToolTip = TextManager.getTextManager().GetText("Bazaar_ToolTip01");
		buildingButton.AddEvent(MouseEventType.mouseClick, typeof(UIShowBuildingPanelEvent), new object[] { this } );
		seriesBuildings.Add(typeof(Bazaar_lvl0));
		seriesBuildings.Add(typeof(Bazaar_lvl2));
		seriesBuildings.Add(typeof(Bazaar_lvl3));
	}

	protected override void CreateBuildingPanel()
	{
		// canUpgrade is only set true here and is never reset. The check runs each time the panel
		// is created, so a completed quest counts from the next panel build onward.
		foreach(Type quest in KingdomManager.questManager.CompleteQuests)
			if(quest == typeof(BazaarQuest3))
				canUpgrade = true;

		buildingPanel = BuildingBasePanel.CreateNew(this);
	}

	protected override void SetupSlots()
	{
		base.SetupSlots();
	}

	public override void AddShopPool()
	{
		InfoCarrier.GetInfoCarrier().ShopCount = 4;
		KingdomManager.kingdom.ShopItems.AddRange(InfoCarrier.GetInfoCarrier().itemTier1);
		
		KingdomManager.kingdom.ShopItems.AddRange(InfoCarrier.GetInfoCarrier().QuestItemPool);
		Debug.Log("NUMBER OF QUEST ITEMS:" + InfoCarrier.GetInfoCarrier().QuestItemPool.Count);
		base.AddShopPool();
	}

	public override void Upgrade()
	{
		base.Upgrade();

		EventManager.AddEvent(new BuildingSpawnEvent(typeof(Bazaar_lvl2)));
	}
}
