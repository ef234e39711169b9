/*
 * Runs the kingdom-side economy between dungeon runs: selling returned loot, pricing monster
 * trophies, and managing locker and veto slots. Drag events keep the dragged item and its button
 * in fields. A release on an occupied slot asks for confirmation first, otherwise it fires the
 * release event directly, and the release handler then consumes those fields. Locker and veto
 * changes are recorded through KingdomManager.AddSaveEvent, and many also queue a SaveKingdomEvent
 * at the end of the queue.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class SalesHandler : GameEventHandler {

    /// <summary>
    /// DragLockerableItemEvent sets this and the release handlers clear it; DragSlotReleaseEvent
    /// and DragVetoSlotReleaseEvent ignore a release while it is null.
    /// </summary>
    private InventoryItem draggedItem;
    private PrepOverlayButton draggedButton;
    
    public SalesHandler()
        : base((int)GameEventPriority.Back) {
        typeList.Add(typeof(SellAllEvent));
        typeList.Add(typeof(RealeaseOnLockerEvent));
        typeList.Add(typeof(RealeaseOnVetoSlotEvent));
        typeList.Add(typeof(ReclaimLockerEvent));
        typeList.Add(typeof(LockerAddEvent));
        typeList.Add(typeof(LockerKillEvent));
        typeList.Add(typeof(RemoveFromLootEvent));
        typeList.Add(typeof(MonsterTrophySalesEvent));
        typeList.Add(typeof(DragLockerableItemEvent));
        typeList.Add(typeof(DragSlotReleaseEvent));
        typeList.Add(typeof(DragVetoSlotReleaseEvent));
        typeList.Add(typeof(SetEntireEconomyEvent));
        typeList.Add(typeof(SetupMultiplierDungeon));
        typeList.Add(typeof(VetoItemEvent));
        typeList.Add(typeof(VetoClearEvent));
        typeList.Add(typeof(VetoClearConfirmEvent));
        typeList.Add(typeof(AddVetoSlotEvent));
    }

	/// <summary>
	/// This flag makes the gold and trophy sales happen once per handler instance; later
	/// SellAllEvents only change state and save.
	/// </summary>
	private bool alreadySold = false;
	public virtual  void ProcessGameEvent( SellAllEvent _event) {
		if (!alreadySold) {
			EventManager.AddEvent (new AddKingdomGoldEvent (InfoCarrier.GetInfoCarrier ().LootData.gold));
			if (InfoCarrier.GetInfoCarrier ().LootData.loot != null) {
				foreach (InventoryItem item in InfoCarrier.GetInfoCarrier ().LootData.loot) {
					// Only loot flagged Trophy feeds the price table; other loot adds
					// nothing here.
					if( (item.ItemType & InventoryItemType.Trophy) > 0)
						EventManager.AddEvent( new MonsterTrophySalesEvent(item.GetType(), item.Value));
				}
			}
			alreadySold = true;
		}
		// The state change runs on every SellAllEvent, sold or not, and the save is skipped while
		// a profile is loading.
		EventManager.AddEvent (new SetStateEvent (KingdomState.Building));
		if(!InfoCarrier.GetInfoCarrier().IsLoading)
			EventManager.AddEventAtEndOfQueue(new SaveKingdomEvent(InfoCarrier.GetInfoCarrier().ProfileName));
    }
	/// <summary>
	/// Prices a monster trophy type, and changes nothing once GoatTowerQuest01 is complete. A new
	/// type enters at 300, and reaching certain type counts resets or lowers every price. Then each
	/// sale, new type or not, takes a reduction set by the current count, with a floor of 75.
	/// </summary>
	public virtual  void ProcessGameEvent( MonsterTrophySalesEvent _event) {
		if (!KingdomManager.questManager.CompleteQuests.Contains (typeof(GoatTowerQuest01))) {
			int reduction = 0;
			int baseAmount = 300;
			int minimumAmount = 75;

			if (!KingdomManager.kingdom.MonsterTrophyValues.ContainsKey (_event.MonsterType.Type)) {
				KingdomManager.kingdom.MonsterTrophyValues.Add (_event.MonsterType.Type, baseAmount);
				// Counts 1 to 4 set all prices to 150, 200, 250 or 300. Counts 8, 12, 14, 16 and
				// 17 lower all prices by 10, 20, 30, 40 and 50, and count 18 sets all prices to
				// 75.
				switch (KingdomManager.kingdom.MonsterTrophyValues.Count) {
				case 1:
					SetEntireEconomy (150);
					break;
				case 2:
					SetEntireEconomy (200);
					break;
				case 3:
					SetEntireEconomy (250);
					break;
				case 4:
					SetEntireEconomy (300);
					break;
				case 8:
					ReduceEntireEconomy (10);
					break;
				case 12:
					ReduceEntireEconomy (20);
					break;
				case 14:
					ReduceEntireEconomy (30);
					break;
				case 16:
					ReduceEntireEconomy (40);
					break;
				case 17:
					ReduceEntireEconomy (50);
					break;
				case 18:
					SetEntireEconomy (minimumAmount);
					break;
				}
			}
			// Example: the fifth new type enters at 300, no reset applies, and reduction 10 gives
			// 290. The eighth enters at 300, the economy-wide cut makes it 290, and reduction 20
			// gives 270. Counts up to 4 and 18 or more take no reduction.
			switch (KingdomManager.kingdom.MonsterTrophyValues.Count) {
			case 5:
			case 6:
			case 7:
				reduction = 10;
				break;
			case 8:
			case 9:
			case 10:
			case 11:
				reduction = 20;
				break;
			case 12:
			case 13:
			case 14:
				reduction = 30;
				break;
			case 15:
				reduction = 40;
				break;
			case 16:
				reduction = 50;
				break;
			case 17:
				reduction = 60;
				break;
			}
			KingdomManager.kingdom.MonsterTrophyValues [_event.MonsterType.Type] -= reduction;
			KingdomManager.kingdom.MonsterTrophyValues [_event.MonsterType.Type] = Mathf.Max (minimumAmount, KingdomManager.kingdom.MonsterTrophyValues [_event.MonsterType.Type]);
		}
    }
	/// <summary>
	/// Turns a reclaim slot back into a stocked locker slot for the given item type, charging the
	/// event's cost and saving unless a profile is loading.
	/// </summary>
	public virtual  void ProcessGameEvent( ReclaimLockerEvent _event) {
		BuildingBase lockerClass = null;
		// The locker is the first building whose SalesItemTypes include every Lockerable flag; if
		// there is none, nothing happens.
		foreach (BuildingBase building in KingdomManager.kingdom.Buildings) {
			if ((building.SalesItemTypes & InventoryItemType.Lockerable) == InventoryItemType.Lockerable){
				lockerClass = building;
				break;
			}
		}
		if (lockerClass == null)
			return;

		int reclaimSlotIndex = -1;
		for (int i = 0; i < lockerClass.Slots.Count; i++) {
			if (lockerClass.Slots [i].GetType () == typeof(LockerSlot_reclaim) && lockerClass.Slots [i].Item.GetType () == _event.NewItemType.Type)
				reclaimSlotIndex = i;
		}
		if (reclaimSlotIndex < 0)
		    return;

		InventoryItem _item = InstanceBuilder.Build (_event.newItemType.Type) as InventoryItem;
		if (_item == null)
			return;
		lockerClass.Slots.RemoveAt (reclaimSlotIndex);
		lockerClass.Slots.Insert (reclaimSlotIndex, new LockerSlot(_item));

		// The cost is the item value rounded up to a multiple of 10: value 123 gives 12.3, ceiling
		// 13, cost 130.
		lockerClass.Slots [reclaimSlotIndex].Cost = Mathf.CeilToInt (_item.Value / 10f) * 10;


		if(!InfoCarrier.GetInfoCarrier().IsLoading)
		{
			EventManager.AddEvent(new AddKingdomGoldEvent( -_event.cost));
			EventManager.AddEventAtEndOfQueue(new SaveKingdomEvent(InfoCarrier.GetInfoCarrier().ProfileName));
		}

		// The save record is added whether or not a profile is loading, and Preparation is
		// re-entered only when the kingdom is already in it.
		KingdomManager.interfaceManager.RefreshBuildingPanels();
		KingdomManager.AddSaveEvent(_event);
		lockerClass.SetupPrepOverlayButtons ();
		if (KingdomManager.kingdom.CurrentState == KingdomState.Preparation)
			EventManager.AddEvent (new SetStateEvent (KingdomState.Preparation));

	}
	/// <summary>
	/// Completes a locker drop using the stored draggedItem. It fills the slot, refreshes the panel
	/// and disables the button. It then charges half the item's value in whole gold (value 45
	/// charges 22), removes the item from the loot and saves.
	/// </summary>
	public virtual  void ProcessGameEvent( RealeaseOnLockerEvent _event) {
		Debug.Log ("HOP SCOTCHING OVER EVENTS");
		EventManager.AddEvent( new LockerAddEvent( draggedItem.GetType(), _event.slotIndex));
		EventManager.AddEvent (new UIRefreshPanelEvent (_event.panel));
		draggedButton.ButtonEnabled = false;
		draggedButton.OverlayIcon.Visible = false;
		EventManager.AddEvent(new AddKingdomGoldEvent(-(draggedItem.Value / 2)));
		EventManager.AddEvent(new RemoveFromLootEvent( draggedItem));
		EventManager.AddEventAtEndOfQueue(new SaveKingdomEvent(InfoCarrier.GetInfoCarrier().ProfileName));
		draggedItem = null;
    }
	public virtual  void ProcessGameEvent( RealeaseOnVetoSlotEvent _event) {
		EventManager.AddEvent( new VetoItemEvent( draggedItem.GetType(), _event.slotIndex));
		EventManager.AddEvent (new UIRefreshPanelEvent (_event.panel));
		draggedButton.ButtonEnabled = false;
		draggedButton.OverlayIcon.Visible = false;
		EventManager.AddEvent(new RemoveFromLootEvent( draggedItem));
		EventManager.AddEventAtEndOfQueue(new SaveKingdomEvent(InfoCarrier.GetInfoCarrier().ProfileName));
		draggedItem = null;
	}
	/// <summary>
	/// The locker here is found by building type, levels 1 to 3 of AdventurersGuild, rather than by
	/// sales flags. An index past the end, or a slot that is not a LockerSlot, ends the handler.
	/// </summary>
	public virtual  void ProcessGameEvent( LockerAddEvent _event) {
		BuildingBase lockerClass = null;
		LockerSlot lSlot = null;
		foreach (BuildingBase building in KingdomManager.kingdom.Buildings) {
			if (building.GetType () == typeof(AdventurersGuild_lvl1) ||
				building.GetType () == typeof(AdventurersGuild_lvl2) ||
				building.GetType () == typeof(AdventurersGuild_lvl3)) {
				lockerClass = building;
				break;
			}
		}
		if (lockerClass == null)
			return;

		if (lockerClass.Slots.Count > _event.LockerIndex)
			lSlot = lockerClass.Slots [_event.lockerIdex] as LockerSlot;

		if (lSlot == null)
			return;

		InventoryItem _item = InstanceBuilder.Build( _event.newItemType.Type) as InventoryItem;
		if (_item == null)
			return;
		lSlot.Item = _item;
		lSlot.Cost = Mathf.CeilToInt (_item.Value / 10f) * 10;

		if (lSlot.GetType () == typeof(LockerSlot_reclaim))
			EventManager.AddEvent(new ReclaimLockerEvent(_item.GetType(), 0));
		
		KingdomManager.AddSaveEvent (_event);
		lockerClass.SetupPrepOverlayButtons ();
		
	}
	/// <summary>
	/// Moves a stocked item back into reclaim: the first slot whose item has the given type is
	/// replaced, at the same index, by a LockerSlot_reclaim holding that item.
	/// </summary>
	public virtual  void ProcessGameEvent( LockerKillEvent _event) {
		BuildingBase lockerClass = null;
		LockerSlot lSlot = null;
		foreach (BuildingBase building in KingdomManager.kingdom.Buildings) {
			if ((building.SalesItemTypes & InventoryItemType.Lockerable) == InventoryItemType.Lockerable){
				lockerClass = building;
				break;
			}
		}
		if (lockerClass == null)
			return;
		
		int slotIndex = -1;
		int reclaimSlotIndex = -1;
		foreach (BuildingSlot slot in lockerClass.Slots) {
			++slotIndex;
			if (slot.Item == null)
				continue;
			if (slot.Item.GetType () == _event.KillItemType.Type){
				reclaimSlotIndex = slotIndex;
				lSlot = slot as LockerSlot;
				break;
			}
		}
		if (lSlot == null)
			return;
		
		lockerClass.Slots.RemoveAt (reclaimSlotIndex);
		lockerClass.Slots.Insert (reclaimSlotIndex, new LockerSlot_reclaim(lSlot.Item));

		
		KingdomManager.AddSaveEvent (_event);
		lockerClass.SetupPrepOverlayButtons ();
		
	}
	public virtual  void ProcessGameEvent (RemoveFromLootEvent _event)
	{
		InfoCarrier.GetInfoCarrier ().LootData.loot.Remove (_event.item);
		EventManager.AddEvent (new SetStateEvent (KingdomManager.kingdom.CurrentState));
    }
	public virtual  void ProcessGameEvent (DragLockerableItemEvent _event)
	{
		draggedItem = _event.item;
		draggedButton = _event.button;

		Vector3 dragPosition = Camera.mainCamera.ScreenToWorldPoint (Input.mousePosition);
		dragPosition.z = -15;
		draggedButton.SetDragPosition (dragPosition);
    }
	public virtual  void ProcessGameEvent (DragSlotReleaseEvent _event)
	{
		if (draggedItem == null)
			return;
		
		int slotIndex = -1;
		// The release events carry the slot's index in the building, and a slot not found in the
		// list is ignored.
		for (int i = 0; i < _event.building.Slots.Count; i++) {
			if (_event.building.Slots[i] == _event.slot){
				slotIndex = i;
				break;
			}
		}
		if (slotIndex == -1)
			return;
				
		LockerSlot slot = _event.slot as LockerSlot;
		if (slot != null) {
            // ConfirmChoiceEvent carries the RealeaseOnLockerEvent type along with its constructor
            // arguments, the slot index and then the panel.
            if (slot.Item != null)
            {
                EventManager.AddEvent(new ConfirmChoiceEvent(TextManager.getTextManager().GetText("AdventurersGuild_Locker_Confirm"), typeof(RealeaseOnLockerEvent), new object[] { slotIndex, _event.panel }));
            }
            else
            {
                EventManager.AddEvent(new RealeaseOnLockerEvent(slotIndex, _event.panel));
            }
        }
    }
	public virtual  void ProcessGameEvent (DragVetoSlotReleaseEvent _event)
	{
		if (draggedItem == null)
			return;

		int vetoIndex = -1;
		for (int i = 0; i < _event.panel.VetoButtons.Count; i++) {
			if (_event.panel.VetoButtons[i] == _event.button){
				vetoIndex = i;
				break;
			}
		}
		if (vetoIndex == -1)
			return;

		// A veto slot that holds a type needs confirmation, while a null entry is empty and takes
		// the drop directly.
		if (KingdomManager.kingdom.VetoItems [vetoIndex] != null) {
			EventManager.AddEvent (new ConfirmChoiceEvent(TextManager.getTextManager().GetText("AdventurersGuild_Locker_Confirm"), typeof(RealeaseOnVetoSlotEvent), new object[] { vetoIndex, _event.panel }));
		} else {
			EventManager.AddEvent (new RealeaseOnVetoSlotEvent(vetoIndex, _event.panel));
		}
    }
	public virtual  void ProcessGameEvent (VetoItemEvent _event)
	{
		// VetoItems holds one type per veto slot, null for an empty one; the index comes from the
		// button's position in the panel.
		KingdomManager.kingdom.VetoItems [_event.vetoIndex] = _event.newItemType.Type;
		KingdomManager.AddSaveEvent(_event);
		EventManager.AddEventAtEndOfQueue(new SaveKingdomEvent(InfoCarrier.GetInfoCarrier().ProfileName));
    }
	public virtual  void ProcessGameEvent (VetoClearConfirmEvent _event)
	{
		EventManager.AddEvent (new VetoClearEvent (_event.vetoIndex));
		EventManager.AddEvent (new UIRefreshPanelEvent (_event.panel));
    }
	public virtual  void ProcessGameEvent (VetoClearEvent _event)
	{
		KingdomManager.kingdom.VetoItems [_event.vetoIndex] = null;
		KingdomManager.AddSaveEvent(_event);
		EventManager.AddEventAtEndOfQueue(new SaveKingdomEvent(InfoCarrier.GetInfoCarrier().ProfileName));
    }
	public virtual  void ProcessGameEvent (AddVetoSlotEvent _event)
	{
		KingdomManager.kingdom.VetoItems.Add(null);
		KingdomManager.AddSaveEvent(_event);
		EventManager.AddEventAtEndOfQueue(new SaveKingdomEvent(InfoCarrier.GetInfoCarrier().ProfileName));
    }
	public virtual  void ProcessGameEvent (SetEntireEconomyEvent _event)
	{
		if(!InfoCarrier.GetInfoCarrier().IsLoading)
			SetEntireEconomy(_event.value);
    }
	public virtual  void ProcessGameEvent (SetupMultiplierDungeon _event)
	{

		// A win in the current bonus dungeon clears the bonus type and queues a reset of the
		// random quest, letting the next step pick a new one.
		if (InfoCarrier.GetInfoCarrier().PrevDungeon != null && InfoCarrier.GetInfoCarrier().PrevDungeon == InfoCarrier.GetInfoCarrier().GoldenMultiplierDungeonType.Type) {
			if (InfoCarrier.GetInfoCarrier().ScoreData.victory){
				InfoCarrier.GetInfoCarrier ().GoldenMultiplierDungeonType = new TypeWrapper();
				EventManager.AddEventAtEndOfQueue(new ResetRandomQuestEvent(true));
			}
		}
		// HasBonusDungeonCandidate ensures the reroll loop below has a dungeon to stop on.
		if (InfoCarrier.GetInfoCarrier ().GoldenMultiplierDungeonType.Type == null && HasBonusDungeonCandidate()) {
			int index = UnityEngine.Random.Range(0, KingdomManager.kingdom.Dungeons.Count);
			// The reroll excludes Easy and Vicious dungeons. No bonus dungeon is picked while every
			// dungeon is one of those, or while the list is empty.
			while (KingdomManager.kingdom.Dungeons[index].Dungeon.DifficultyRating == Difficulty.Vicious || KingdomManager.kingdom.Dungeons[index].Dungeon.DifficultyRating == Difficulty.Easy)
				index = UnityEngine.Random.Range(0, KingdomManager.kingdom.Dungeons.Count);
				// This line runs once after the loop, despite its indent, and stores the chosen
				// dungeon's type.
				InfoCarrier.GetInfoCarrier ().GoldenMultiplierDungeonType = new TypeWrapper(KingdomManager.kingdom.Dungeons[index].Dungeon.GetType());
			EventManager.AddEvent(new SaveKingdomEvent(InfoCarrier.GetInfoCarrier().ProfileName));
		}
		// Appends the golden-bonus text to the first dungeon of the bonus type; with no bonus type
		// set, the null Type matches no dungeon.
		foreach(DungeonBuildingBase dungeon in KingdomManager.kingdom.Dungeons){
			if(dungeon.Dungeon.GetType() == InfoCarrier.GetInfoCarrier().GoldenMultiplierDungeonType.Type)
			{
				dungeon.Description = dungeon.Description + "\n!#a#!"+TextManager.getTextManager().GetText("Kingdom_map_golden_bonus");
                break;
			}
		}
    }
	private bool HasBonusDungeonCandidate() {
		foreach (DungeonBuildingBase dungeon in KingdomManager.kingdom.Dungeons) {
			if (dungeon.Dungeon.DifficultyRating != Difficulty.Vicious && dungeon.Dungeon.DifficultyRating != Difficulty.Easy)
				return true;
		}
		return false;
	}
    public void SetEntireEconomy(int _value) {
        // The keys are copied first so the dictionary is not written while its key collection is
        // being enumerated.
        List<Type> keys = new List<Type>(KingdomManager.kingdom.MonsterTrophyValues.Keys);
        foreach (Type type in keys)
        {
            KingdomManager.kingdom.MonsterTrophyValues[type] = _value;
        }
    }
	/// <summary>
	/// Lowers every price by _reduction with a floor of 75: 100 reduced by 40 gives 75, and 200
	/// reduced by 40 gives 160.
	/// </summary>
	public void ReduceEntireEconomy( int _reduction){
        List<Type> keys = new List<Type>(KingdomManager.kingdom.MonsterTrophyValues.Keys);
        foreach (Type type in keys)
        {
            KingdomManager.kingdom.MonsterTrophyValues[type] = Mathf.Max(KingdomManager.kingdom.MonsterTrophyValues[type] - _reduction, 75);
        }
    }
}
