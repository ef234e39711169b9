/*
 * A demo bank that cannot be upgraded and reuses the witch's name and text keys. It positions its
 * button by world position, starts with a BankSlot_DemoGold as the current prep and refreshes the
 * interface panels at once. It offers one building slot that accepts Witch_Antidote. AddShopPool
 * appends the tier-1 item list to the kingdom shop before the base adds its pool.
 */
using UnityEngine;
using System.Collections.Generic;

public class Bank_Demo : BuildingBase{
	
	// Constructor
	public Bank_Demo() : base(KingdomManager.interfaceManager.KingdomPanel){
		
		canUpgrade = false;
		upgradeCost = 200;
		
		name = "Witch01";
		string texture = "textures/Buildings/AdventurersGuild_lvl1";
		
		buildingButton = TextButton.CreateNew(7,1,TextManager.getTextManager().GetText("Witch_Name01"));
        buildingButton.gameObject.transform.position = new Vector3(12f, 24f, -1f);
		buildingButton.ToolTip = TextManager.getTextManager().GetText("Witch_ToolTip01");

        currentPrep = new BankSlot_DemoGold();
        KingdomManager.interfaceManager.RefreshPanels();

	}

	// Create your Building Panel. may not need a new class depending on the building.
	protected override void CreateBuildingPanel(){	
		buildingPanel = BuildingBasePanel.CreateNew(this);
	}
	

	//Configure item pools
	protected override void SetupSlots(){

		base.SetupSlots();

        slots.Add(new BuildingSlot());

        slotTypes.Add(typeof(Witch_Antidote));
	}

	public override void AddShopPool(){
        KingdomManager.kingdom.ShopItems.AddRange(InfoCarrier.GetInfoCarrier().itemTier1);
        base.AddShopPool();
	}

}
