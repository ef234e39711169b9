using UnityEngine;

/// <summary>
/// Bank tier 2 with a 20 allowance and a 4000 cap. It cannot be upgraded.
/// </summary>
public class Bank_lvl2 : BuildingBase
{
	
	// Constructor
	public Bank_lvl2() : base(KingdomManager.interfaceManager.KingdomPanel){
		
		canUpgrade = false;
		upgradeCost = 0;
		
		name = "Bank02";
		string texture = "textures/Buildings/AdventurersGuild_lvl1";
		
		buildingButton = TextButton.CreateNew(7,1,TextManager.getTextManager().GetText("Bank_Name02"));
		parentPanel.AddChild(buildingButton);
		buildingButton.gameObject.transform.localPosition = new Vector3(12f,8.5f,-1f);
		buildingButton.ToolTip = TextManager.getTextManager().GetText("Bank_ToolTip02");
		buildingButton.AddEvent(MouseEventType.mouseClick,typeof(UIShowBuildingPanelEvent),new object[]{this});
		
		seriesBuildings.Add(typeof(Bank_lvl1));
		seriesBuildings.Add(typeof(Bank_lvl3));
	}
	
	// Set the gold allowance and the kingdom's gold cap
	protected override void SetupSlots(){
		base.SetupSlots();
		
		// Overwrites the values set by lvl1, which were 15 and 1800.
		InfoCarrier.GetInfoCarrier().GoldAllowance = 20;
		KingdomManager.kingdom.GoldMax = 4000;
	}
	
	// Create your Building Panel. may not need a new class depending on the building.
	protected override void CreateBuildingPanel(){	
		buildingPanel = BankPanel.CreateNew(this);
	}
	
}
