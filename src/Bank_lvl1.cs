using UnityEngine;

/// <summary>
/// Bank tier 1 with a 15 allowance and an 1800 cap. It cannot be upgraded, so its upgradeCost of 0
/// is never charged.
/// </summary>
public class Bank_lvl1 : BuildingBase
{
	
	// Constructor
	public Bank_lvl1() : base(KingdomManager.interfaceManager.KingdomPanel){
		
		canUpgrade = false;
		upgradeCost = 0;
		
		name = "Bank01";
		string texture = "textures/Buildings/AdventurersGuild_lvl1";
		
		buildingButton = TextButton.CreateNew(7,1,TextManager.getTextManager().GetText("Bank_Name01"));
		parentPanel.AddChild(buildingButton);
		buildingButton.gameObject.transform.localPosition = new Vector3(12f,8.5f,-1f);
		buildingButton.ToolTip = TextManager.getTextManager().GetText("Bank_ToolTip01");
		buildingButton.AddEvent(MouseEventType.mouseClick,typeof(UIShowBuildingPanelEvent),new object[]{this});
		
		seriesBuildings.Add(typeof(Bank_lvl2));
		seriesBuildings.Add(typeof(Bank_lvl3));
	}
	
	// Set the gold allowance and the kingdom's gold cap
	protected override void SetupSlots(){
		base.SetupSlots();

		// Each bank level overwrites these shared values instead of adding to them, so the level
		// whose slots are set up last decides them.
		InfoCarrier.GetInfoCarrier().GoldAllowance = 15;
		KingdomManager.kingdom.GoldMax = 1800;
	}
	
	// Create your Building Panel. may not need a new class depending on the building.
	protected override void CreateBuildingPanel(){	
		buildingPanel = BankPanel.CreateNew(this);
	}
	
	public override void AddShopPool(){
		base.AddShopPool();
	}

}
