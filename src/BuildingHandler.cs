using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Handles kingdom buildings, dungeon buildings and their slots; most changes are recorded with
/// AddSaveEvent so they can be replayed on load.
/// </summary>
public class BuildingHandler : GameEventHandler
{
	public BuildingHandler() : base(1)
	{
		typeList.Add (typeof(BuildingUpgradeEvent));
		typeList.Add (typeof(AllowBuildingUpgradeEvent));
		typeList.Add (typeof(BuildingSpawnEvent));
		typeList.Add (typeof(BuildingSetupEvent));
		typeList.Add (typeof(BuildingDemolishEvent));
		typeList.Add (typeof(CheckBuildingDependenciesEvent));
		typeList.Add(typeof(ClickSlotEvent));
		typeList.Add(typeof(DungeonBuildingSpawnEvent));
		typeList.Add(typeof(DungeonBuildingDemolishEvent));
		typeList.Add(typeof(SlotPurchaseEvent));
		typeList.Add(typeof(LoadSlotEvent));
		typeList.Add(typeof(SlotClearEvent));
		typeList.Add(typeof(LockerSlotAddEvent));
	}
	
	public virtual void ProcessGameEvent (BuildingUpgradeEvent _event)
	{
		BuildingBase tempBuilding = null;
		foreach(BuildingBase building in KingdomManager.kingdom.Buildings)
		{
			if (building.GetType() == _event.BuildingType.Type)
			{
				tempBuilding = building;
				break;
			}
		}
		if (tempBuilding != null)
		{
			// While loading, the upgrade is replayed without checking or spending gold.
			if (KingdomManager.kingdom.Gold >= tempBuilding.UpgradeCost || InfoCarrier.GetInfoCarrier().IsLoading)
			{
				tempBuilding.Upgrade();
				if (!InfoCarrier.GetInfoCarrier().IsLoading)
				{
					EventManager.AddEvent(new AddKingdomGoldEvent(-tempBuilding.UpgradeCost));
					EventManager.AddEventAtEndOfQueue(new SaveKingdomEvent(InfoCarrier.GetInfoCarrier().SaveData.profileName));
				}
				// CheckBuildingDependenciesEvent will trigger QuestCompleteEvent.
				EventManager.AddEventAtEndOfQueue(new CheckBuildingDependenciesEvent(tempBuilding)); //queued since CameraController also moves, CheckBuilding adjusts QuestManager
				//CheckBuildingDependenciesEvent will trigger QuestCompleteEvent
				KingdomManager.AddSaveEvent(_event);

			}
		}
	}

	public virtual void ProcessGameEvent(AllowBuildingUpgradeEvent _event)
	{
		foreach(BuildingBase building in KingdomManager.kingdom.Buildings)
		{
			if (building.GetType() == _event.buildingType)
			{
				building.CanUpgrade = true;
			}
		}
	}

	public virtual void ProcessGameEvent(CheckBuildingDependenciesEvent _event)
	{
		foreach(QuestBase quest in KingdomManager.questManager.CurrentQuests)
		{
			if (quest.Active && quest.Buildings.Count > 0)
			{
				List<System.Type> dependentBuildingTypes = new List<System.Type>();
				dependentBuildingTypes.AddRange(quest.Buildings);

				foreach(BuildingBase tempBuilding in KingdomManager.kingdom.Buildings)
				{
					if (dependentBuildingTypes.Contains(tempBuilding.GetType()))
					{
						dependentBuildingTypes.Remove(tempBuilding.GetType());
					}
				}

				// && binds tighter than ||: complete when all required buildings exist, or when
				// any one exists and the quest accepts any single one.
				if (dependentBuildingTypes.Count == 0 || dependentBuildingTypes.Count < quest.Buildings.Count && quest.AnyOneBuilding)
				{
					quest.Complete = true;
					EventManager.AddEvent(new QuestCompleteEvent(quest.GetType()));
				}
			}
		}
	}

	public virtual void ProcessGameEvent(BuildingSpawnEvent _event)
	{
		// canAdd stays true while no building of this type exists yet.
		bool canAdd = true;

		if (_event.buildingType.Type == null)
			return;

		foreach(BuildingBase tempBuilding in KingdomManager.kingdom.Buildings)
		{
			if (tempBuilding.GetType() == _event.buildingType.Type)
			{
				canAdd = false;
			}
		}

		if (canAdd)
		{
			BuildingBase building = (BuildingBase)InstanceBuilder.Build(_event.BuildingType.Type);
			
			bool isAnotherInSeries = false;
			foreach (BuildingBase tempBuilding in KingdomManager.kingdom.Buildings)
			{
				if (building.SeriesBuildings.Contains(tempBuilding.GetType()))
				{
					isAnotherInSeries = true;
				}
			}
			// If another building from the same series already exists, the new instance is
			// demolished instead of set up, so no save event is recorded.
			if (isAnotherInSeries)
			{
				building.Demolish();
			}
			else
			{
				building.SetupBuilding();
				KingdomManager.AddSaveEvent(_event);
			}
		}

	}

	public virtual void ProcessGameEvent(BuildingSetupEvent _event)
	{
		_event.building.SetupBuilding();
	}

	public virtual void ProcessGameEvent(DungeonBuildingSpawnEvent _event)
	{
		bool canAdd = true;

		foreach(DungeonBuildingBase tempBuilding in KingdomManager.kingdom.Dungeons)
		{
			if (tempBuilding.GetType() == _event.dungeonBuildingType)
			{
				canAdd = false;
			}
		}
		
		if (canAdd)
		{
			// Requires a public parameterless constructor; without one c is null and Invoke
			// throws.
			System.Reflection.ConstructorInfo c = _event.dungeonBuildingType.GetConstructor(System.Type.EmptyTypes);
			DungeonBuildingBase building = (DungeonBuildingBase)c.Invoke(null);
			building.SetupDungeon();
		}
	}

	public virtual void ProcessGameEvent (BuildingDemolishEvent _event)
	{
		List<BuildingBase> buildingsToDelete = new List<BuildingBase>();
		foreach(BuildingBase building in KingdomManager.kingdom.Buildings)
		{
			if (building.GetType() == _event.buildingType.Type)
			{
				buildingsToDelete.Add(building);
			}
		}

		// Matches are collected first because removing from Buildings during the foreach would
		// break the enumeration.
		foreach(BuildingBase building in buildingsToDelete)
		{
			building.Demolish();
			KingdomManager.kingdom.Buildings.Remove(building);
		}

		if (buildingsToDelete.Count > 0)
		{
			KingdomManager.AddSaveEvent(_event);
		}
	}

	public virtual void ProcessGameEvent (DungeonBuildingDemolishEvent _event)
	{
		List<DungeonBuildingBase> buildingsToDelete = new List<DungeonBuildingBase>();
		foreach(DungeonBuildingBase building in KingdomManager.kingdom.Dungeons)
		{
			if (building.GetType() == _event.dungeonBuildingType)
			{
				buildingsToDelete.Add(building);
			}
		}
		
		foreach(DungeonBuildingBase building in buildingsToDelete)
		{
			building.Demolish();
			KingdomManager.kingdom.Dungeons.Remove(building);
			// Its runs are kept unattached, as a load keeps the runs of a building it lacks.
			foreach (DungeonRunSaveData run in building.DungeonRuns)
			{
				EventManager.AddEvent(new DungeonRunAttachEvent(run));
			}
			if (KingdomManager.kingdom.RandomDungeons.Contains(building))
			{
				KingdomManager.kingdom.RandomDungeons.Remove(building);
			}
		}
	}

	public virtual void ProcessGameEvent(ClickSlotEvent _event)
	{
		// If more than one click is pending, this one is dropped so rapid clicks act once.
		if(EventManager.GetUnProcessessedEventsByType(typeof(ClickSlotEvent)).Count>1)
		{
			return;
		}

		//if slot is freeable, unequip it, or check for equipable slot items
		if(_event.slot.Freeable && _event.slot.GetType()!= typeof(BuildingSlot))
		{
			_event.slot.ClearSlot(_event.building, 100);
		}
		//Activate slot to open it's panel on click
		else
		{
		_event.slot.Activate(_event.building, _event.panel);
		}
	}

	public virtual void ProcessGameEvent(SlotPurchaseEvent _event)
	{
		BuildingSlot tempSlot = null;
		
		BuildingBase building = null;
		foreach(BuildingBase tempBuilding in KingdomManager.kingdom.Buildings)
		{
			if (tempBuilding.GetType() == _event.buildingType.Type)
			{
				building = tempBuilding;
				break;
			}
		}
		if (building == null)
		{
			return;
		}
		
		// Buying a slot type the building already has does nothing.
		foreach(BuildingSlot slot in building.Slots)
		{
			if (slot.GetType() == _event.SlotType.Type)
			{
				return;
			}
		}

		foreach(BuildingSlot slot in building.Slots)
		{
			if (slot.GetType() == typeof (BuildingSlot))
			{
				tempSlot = slot;
				break;
			}
		}

		//only the main handler uses EmptySlot, it is replaced to prevent slot related conflicts.
		//guild slot could use them but the error prevents most crashing
		if (tempSlot == null)
		{
			foreach(BuildingSlot slot in building.Slots)
			{
				if (slot.GetType() == typeof (EmptySlot))
				{
					tempSlot = slot;
					break;
				}
			}
		}

		if (tempSlot == null)
		{
			return;
		}
		
		BuildingSlot newSlot = (BuildingSlot)InstanceBuilder.Build(_event.SlotType.Type);
		if(newSlot == null)
		{
			return;
		}
		
		// Recorded before the swap so a load replays the purchase.
		KingdomManager.AddSaveEvent(_event);
		// The new slot goes to the end of the list, not to the position of the slot it replaced.
		building.Slots.Remove(tempSlot);
		building.Slots.Add(newSlot);
		if(!InfoCarrier.GetInfoCarrier ().IsLoading)
		{
			building.ShowBuildingPanel();
			EventManager.AddEventAtEndOfQueue(new SaveKingdomEvent(InfoCarrier.GetInfoCarrier().ProfileName));
		}
		EventManager.AddEvent(new HideMouseOverButtonEvent());

		building.SetupPrepOverlayButtons();
	}

	/*[Guild: 3 only feature]
	 * create a locker slot and place it at the end of the slot list
	 * used during starter dungeon quest
	 */
	public virtual void ProcessGameEvent(LockerSlotAddEvent _event)
	{
		BuildingBase building = null;
		foreach(BuildingBase tempBuilding in KingdomManager.kingdom.Buildings)
		{
			if (tempBuilding.GetType() == typeof(AdventurersGuild_lvl3))
			{
				building = tempBuilding;
				break;
			}
		}
		if (building == null)
		{
			return;
		}
				
		BuildingSlot newSlot = new LockerSlot();
		
		KingdomManager.AddSaveEvent(_event);
	
		building.Slots.Add(newSlot);
		if(!InfoCarrier.GetInfoCarrier().IsLoading)
		{
			building.ShowBuildingPanel();
			EventManager.AddEventAtEndOfQueue(new SaveKingdomEvent(InfoCarrier.GetInfoCarrier().ProfileName));
		}
		EventManager.AddEvent(new HideMouseOverButtonEvent());
		building.SetupPrepOverlayButtons();
	}

	/*[Guild: 3 only serves this function]
	 * used on load. Finds the opened building of type from string, finds the first slot in the list (default behavior is adding the new slot type to the 
	 * end of the Building.slots in SlotPurchaseEvent during runtime else the following buildings will be missing their first slot on load),
	 * removes the existing slot object at position 0 and puts the slot of newSlot at the end of the list using the newSlots in the LoadSlotEvent. 
	 * 
	 * NOTE: SlotPurchaseEvent should work fine and should be the default mechanic for adding new slots not previously included in Building.slots.
	 * 		add new slots and run this event if you find yourself missing your objects when reloading a save!
	 */
	public virtual void ProcessGameEvent(LoadSlotEvent _event)
	{
		BuildingBase building = null;
		foreach(BuildingBase tempBuilding in KingdomManager.kingdom.Buildings)
		{
			// The building type is resolved from a string; with no match it stays null and nothing
			// happens. The last match wins, as there is no break.
			if (tempBuilding.GetType() == System.Type.GetType(_event.buildingType))
			{
				building = tempBuilding;
			}
		}
		if (building == null)
		{
			return;
		}
		if (building.Slots.Count > 0)
		{
			// Drops the first slot and appends the loaded one, mirroring how purchase appends to
			// the end.
			building.Slots.RemoveAt(0);
		}
		building.Slots.Add(_event.newSlot);
		building.SetupPrepOverlayButtons();
	}

	/* [Guild:3 only feature]
	 * clears the slot without destroying the building if the proper slot is found at the building
	 */
	public virtual void ProcessGameEvent(SlotClearEvent _event)
	{
		BuildingBase building = null;
		BuildingSlot newSlot = null;
		foreach(BuildingBase tempBuilding in KingdomManager.kingdom.Buildings)
		{
			if (tempBuilding.GetType() == _event.buildingType.Type)
			{
				building = tempBuilding;
				break;
			}
		}
		if (building == null)
		{
			return;
		}

		foreach(BuildingSlot tempSlot in building.Slots)
		{
			if (tempSlot.GetType() == _event.slotType.Type)
			{
				newSlot = tempSlot;
				break;
			}
		}
		if (newSlot == null)
		{
			return;
		}

		int slotIndex = building.Slots.IndexOf(newSlot);
		newSlot = new BuildingSlot();
		if (newSlot == null)
		{
			return;
		}
		building.Slots[slotIndex] = newSlot;
		
		// Gold is charged with no balance check; the located slot is replaced in place by a plain
		// BuildingSlot.
		EventManager.AddEvent(new AddKingdomGoldEvent(-_event.cost));

		if(!InfoCarrier.GetInfoCarrier().IsLoading)
		{
			building.ShowBuildingPanel();
			PurchaseSlotPanel.CreateNew(building, building.SlotTypes, 1, true);
		}
		EventManager.AddEvent(new HideMouseOverButtonEvent());
		KingdomManager.AddSaveEvent(_event);
		building.SetupPrepOverlayButtons();
	}
}
