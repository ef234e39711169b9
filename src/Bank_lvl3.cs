/*
 * The top bank level, upgradable for 10000 and offering a BankSlot_GoldMax(20000) upgrade slot.
 * Its slot setup sets the gold allowance to 25 and the gold cap to 10000.
 */
using UnityEngine;

public class Bank_lvl3 : BuildingBase
{
	
	// Constructor
	public Bank_lvl3() : base(KingdomManager.interfaceManager.KingdomPanel){
		
		canUpgrade = true;
		upgradeCost = 10000;
		
		name = "Bank03";
		string texture = "textures/Buildings/AdventurersGuild_lvl1";
		
		buildingButton = TextButton.CreateNew(7,1,TextManager.getTextManager().GetText("Bank_Name03"));
		parentPanel.AddChild(buildingButton);
		buildingButton.gameObject.transform.localPosition = new Vector3(12f,8.5f,-1f);
		buildingButton.ToolTip = TextManager.getTextManager().GetText("Bank_ToolTip03");
		buildingButton.AddEvent(MouseEventType.mouseClick,typeof(UIShowBuildingPanelEvent),new object[]{this});
		
		seriesBuildings.Add(typeof(Bank_lvl1));
		seriesBuildings.Add(typeof(Bank_lvl2));

		upgradeSlots.Add(new BankSlot_GoldMax(20000));
	}
	
	// Set the gold allowance and the kingdom's gold cap
	protected override void SetupSlots(){
		base.SetupSlots();
		
		InfoCarrier.GetInfoCarrier().GoldAllowance = 25;
		KingdomManager.kingdom.GoldMax = 10000;
	}
	
	// Create your Building Panel. may not need a new class depending on the building.
	protected override void CreateBuildingPanel(){	
		buildingPanel = BankPanel.CreateNew(this);
	}
	
	public override void Upgrade(){
		// Upgrade does its own work without calling base.Upgrade. If the cap is exactly the 10000
		// set at slot setup, it rises to 20000; any other cap gains 20000, so 20000 becomes 40000.
		if(KingdomManager.kingdom.GoldMax == 10000){
			EventManager.AddEvent(new SetKingdomGoldCapEvent(KingdomManager.kingdom.GoldMax + 10000));
		} else {
			EventManager.AddEvent(new SetKingdomGoldCapEvent(KingdomManager.kingdom.GoldMax + 20000));
		}

		EventManager.AddEvent(new UIClosePanelEvent(buildingPanel));
		// The allowance gains one per upgrade and is clamped at 30. Starting from 25, five
		// upgrades reach 30, and further upgrades leave it there.
		InfoCarrier.GetInfoCarrier().GoldAllowance ++;

		if(InfoCarrier.GetInfoCarrier().GoldAllowance > 30){
			InfoCarrier.GetInfoCarrier().GoldAllowance = 30;
		}

	}
}
