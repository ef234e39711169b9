/*
 * A non-upgradable building whose slots mirror the loot the player carries; it has no panel and an
 * empty Upgrade. SetupPrepOverlayButtons empties every slot, then puts one item of each lockerable
 * loot type into successive slots before the base builds the overlay. SetStateOverlay keeps the
 * button at z=3 in every state except Preparation, where it goes back to the constructor's z of
 * -1.
 */
using UnityEngine;
using System.Collections.Generic;

public class Backpack_Building : BuildingBase
{
	
	// Constructor
	public Backpack_Building() : base(KingdomManager.interfaceManager.KingdomPanel){
		
		canUpgrade = false;
		upgradeCost = 2000;
		
		name = "Backpack_Building";
		
		buildingButton = TextButton.CreateNew(7,1,"Backpack");
		parentPanel.AddChild(buildingButton);
		buildingButton.gameObject.transform.localPosition = new Vector3(12f,11f,-1f);
	}
	
	// Setup slots
	protected override void SetupSlots(){
		base.SetupSlots();
		slots.Add(new LockerSlot());
	}
	
	protected override void CreateBuildingPanel(){	
	}
	
	public override void Upgrade(){
	
	}

	public override void SetStateOverlay(KingdomState kingdomStates){
		base.SetStateOverlay(kingdomStates);
		buildingButton.gameObject.transform.localPosition = new Vector3(buildingButton.gameObject.transform.localPosition.x,buildingButton.gameObject.transform.localPosition.y,3f);
	
		if(kingdomStates == KingdomState.Preparation){
			buildingButton.gameObject.transform.localPosition = new Vector3(buildingButton.gameObject.transform.localPosition.x,buildingButton.gameObject.transform.localPosition.y,-1f);
		}
	}
	
	// Fills the slots with one of each lockerable looted item
	public override void SetupPrepOverlayButtons(){
		// Clear out current slots
		int i = 0;
		foreach(BuildingSlot bt in slots){
			bt.Item = null;
			bt.Cost = 0;
		}
		
		List<System.Type> haveAlreadyList = new List<System.Type>();
		
		if(InfoCarrier.GetInfoCarrier().LootData.loot != null){
			foreach(InventoryItem item in InfoCarrier.GetInfoCarrier().LootData.loot){
				// The bitwise test lets items that carry other flags besides Lockerable still
				// qualify. The type list keeps only the first item of each type, so two items of
				// one type fill a single slot.
				if((item.ItemType & InventoryItemType.Lockerable) == InventoryItemType.Lockerable && !haveAlreadyList.Contains(item.GetType())){
					haveAlreadyList.Add(item.GetType());

					// A new LockerSlot is appended whenever the next index runs past the list, so
					// the slot count grows to match the number of distinct lockerable types.
					if(slots.Count < i+1){
						slots.Add(new LockerSlot());
					}
					
					slots[i].Item = item;
					// Each item is priced at twice its value; an item worth 15 is offered for 30.
					slots[i].Cost = item.Value * 2;
					i++;
				}
			}
		}
		
		base.SetupPrepOverlayButtons();
	}
	
	/// <summary>
	/// If several buildings of the given type exist, the last one in Buildings sets
	/// prepButtonsGroup; if none match, the field is left unchanged.
	/// </summary>
	private void LinkButtonGroups(System.Type _buildingType){
		foreach(BuildingBase building in KingdomManager.kingdom.Buildings){
			if(building.GetType() == _buildingType){
				prepButtonsGroup = building.PrepButtonsGroup;
			}
		}
	}
	
}
