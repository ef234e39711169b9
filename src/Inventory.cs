/*
 * Tracks a player's items across an ordered list of typed slots, along with hotkey bindings,
 * per-type glow flags and a conversion bar glow flag. Items live both in a flat list, used for
 * type lookups and membership checks, and in the slots that hold them; AddItem and RemoveItem keep
 * the two in step. Adding merges a charged item into a held one of the same type, else tries
 * stacking slots, then any slot that fits, then empties a matching slot by moving its items;
 * failing all, the item is spawned at the player's grid cell. FireShortcuts turns key presses into
 * click and use events.
 */
using UnityEngine;
using System.Collections.Generic;

public class Inventory
{
	/// <summary>
	/// Every item currently held by a slot; type lookups and membership checks scan only this list.
	/// </summary>
	protected List<InventoryItem> items;
	protected List<InventorySlot> slots;
	protected List<System.Type> glowingItems;
	protected bool conversionBarGlow;
	/// <summary>
	/// Kept equal to slots.Count by AddSlot and RemoveSlot, and used as the loop bound throughout.
	/// </summary>
	protected int numSlots;
	protected PlayerObject owner;

	/// <summary>
	/// Maps a key string to the item type it triggers; one key holds one type, but a type may have
	/// several keys.
	/// </summary>
	protected Dictionary<string, System.Type> hotKeyTable;

	public Inventory(PlayerObject _owner)
	{
		owner = _owner;
		numSlots = 0;
		items = new List<InventoryItem>();
		slots = new List<InventorySlot>();
		glowingItems = new List<System.Type>();
		hotKeyTable = new Dictionary<string, System.Type>();
		hotKeyTable.Add("p", typeof(HealthPotionItem));
		hotKeyTable.Add("m", typeof(ManaPotionItem));
		hotKeyTable.Add("f", typeof(FireballGlyph));
		hotKeyTable.Add("c", typeof(DeathProtectionGlyph));
		hotKeyTable.Add("b", typeof(MightGlyph));
		hotKeyTable.Add("a", typeof(PoisonGlyph));
		hotKeyTable.Add("h", typeof(HealGlyph));
		hotKeyTable.Add("g", typeof(FirstStrikeGlyph));
		hotKeyTable.Add("s", typeof(SummonGlyph));
		hotKeyTable.Add("t", typeof(SwapGlyph));
		hotKeyTable.Add("u", typeof(BloodPowerGlyph));
		hotKeyTable.Add("l", typeof(RevealGlyph));
		hotKeyTable.Add("i", typeof(PetrifyGlyph));
		hotKeyTable.Add("e", typeof(WallBlastGlyph));
		hotKeyTable.Add("o", typeof(KnockBackGlyph));
	}

	public int NumSlots
	{
		get
		{
			return numSlots;
		}
	}

	public PlayerObject Owner
	{
		get
		{
			return owner;
		}
	}

	/// <summary>
	/// Numbers the slot by its index at the moment it is added, so the first slot is 0; always
	/// returns true.
	/// </summary>
	public bool AddSlot(InventorySlot _slot)
	{
		slots.Add(_slot);
		_slot.slotNumber = numSlots;

		numSlots++;

		return true;
	}

	/// <summary>
	/// Prefers the first empty slot sharing any flag with _itemType; failing that it removes the
	/// first matching slot even if it holds items, and returns false when none match.
	/// </summary>
	public bool RemoveSlot(InventoryItemType _itemType)
	{
		for(int i=0; i < numSlots; i++)
		{
			if((slots[i].ItemTypes & _itemType) > 0 && !slots[i].ContainsItem())
			{
				slots.RemoveAt(i);
				numSlots--;
				return true;
			}
		}
		
		for(int i=0; i < numSlots; i++)
		{
			if((slots[i].ItemTypes & _itemType) > 0)
			{
				slots.RemoveAt(i);
				numSlots--;
				return true;
			}
		}

		return false;
	}

	/// <summary>
	/// Builds a new list from every slot's contents, in slot order.
	/// </summary>
	public List<InventoryItem> GetAllItems()
	{
		List<InventoryItem> allItems = new List<InventoryItem>();
		for(int i=0; i<numSlots; i++)
		{
			allItems.AddRange(slots[i].GetAllItems());
		}
		return allItems;
	}

	/// <summary>
	/// Clamps the index into range, e.g. -3 gives slot 0 and 7 with five slots gives slot 4; with
	/// zero slots the index ends at -1 and the list access throws.
	/// </summary>
	public InventorySlot GetSlot(int _slotNumber)
	{
		if(_slotNumber < 0)
		{
			_slotNumber = 0;
		}

		if(_slotNumber >= NumSlots)
		{
			_slotNumber = NumSlots - 1;
		}

		return slots[_slotNumber];
	}

	/// <summary>
	/// Zeroes both value fields before the normal add, so the item carries no value into the
	/// inventory.
	/// </summary>
	public bool AddFreeItem(InventoryItem _item)
	{
		_item.Value = 0;
		_item.ValuePerCharge = 0;
		return AddItem(_item);
	}

	public bool AddItem(InventoryItem _item)
	{
		return AddItem(_item, true, true);
	}

	public bool AddItem(InventoryItem _item, bool _playSound)
	{
		return AddItem(_item, _playSound, true);
	}

	/// <summary>
	/// With _processItem false the AddedToInventory hook is skipped, which JuggleItem relies on
	/// when re-slotting an item it already owns.
	/// </summary>
	protected bool AddItem(InventoryItem _item, bool _playSound, bool _processItem)
	{
		// A charged item merges into the first held item of exactly the same type: a 3-charge item
		// joining a 2-charge one leaves 5 charges, the held item's value grows by the new
		// ValuePerCharge, and the new item is not stored.
		if(_item.Charges > 0)
		{
			InventoryItem existingItem = GetItemByType(_item.GetType());

			if(existingItem != null)
			{
				existingItem.Charges += _item.Charges;
				existingItem.Value += _item.ValuePerCharge;

				if(_playSound)
				{
					EventManager.AddEvent(new AudioPickupItemEvent(0f, false, true));
				}

				return true;
			}
		}

		int bestSlot = -1;

		// Stackable items take the first stacking slot with room, so they pile up before using a
		// fresh slot.
		if((_item.ItemType & InventoryItemType.Stackable) > 0)
		{
			for(int i=0; i<numSlots; i++)
			{
				if((slots[i].ItemTypes & InventoryItemType.Stackable) > 0 && slots[i].CanHoldItem(_item) && bestSlot < 0)
				{
					bestSlot = i;
				}
			}
		}

		// Otherwise the first slot of any kind that CanHoldItem accepts is used.
		if(bestSlot < 0)
		{
			for(int i=0; i<numSlots; i++)
			{
				if(slots[i].CanHoldItem(_item) && bestSlot < 0)
				{
					bestSlot = i;
				}
			}
		}

		// Last resort: the first slot sharing a type flag whose items CanMove says fit elsewhere
		// is emptied by MoveFromSlot and reused.
		if(bestSlot < 0)
		{
			for(int i=0; i<numSlots; i++)
			{
				if((slots[i].ItemTypes & _item.ItemType) > 0 && CanMove(slots[i]))
				{
					MoveFromSlot(slots[i]);
					bestSlot = i;
					break;
				}
			}
		}

		if(bestSlot > -1)
		{
			slots[bestSlot].AddItem(_item);
			items.Add(_item);

			if(_processItem)
			{
				_item.AddedToInventory(owner);
			}

			return true;
		}

		// No slot found, so the item is dropped onto the current grid at the player's cell and
		// false is returned.
		EventManager.AddEvent(new ItemSpawnEvent(GameManager.gridManager.CurrentGrid, new GridPos(GameManager.player.GridPosX, GameManager.player.GridPosY), _item));

		return false;
	}

	/// <summary>
	/// Runs the same three-pass search as AddItem without changing anything; the plain pass also
	/// returns false at once if this exact item is already in a slot.
	/// </summary>
	public bool CanAddItem(InventoryItem _item)
	{
		if(_item.Charges > 0)
		{
			InventoryItem existingItem = GetItemByType(_item.GetType());
			
			if(existingItem != null)
			{
				return true;
			}
		}

		int bestSlot = -1;
		
		if((_item.ItemType & InventoryItemType.Stackable) > 0)
		{
			for(int i=0; i<numSlots; i++)
			{
				if((slots[i].ItemTypes & InventoryItemType.Stackable) > 0 && slots[i].CanHoldItem(_item) && bestSlot < 0)
				{
					bestSlot = i;
				}
			}
		}
		
		if(bestSlot < 0)
		{
			for(int i=0; i<numSlots; i++)
			{
				foreach(InventoryItem invItem in slots[i].GetAllItems())
				{
					if(_item == invItem)
					{
						return false;
					}
				}
				if(slots[i].CanHoldItem(_item) && bestSlot < 0)
				{
					bestSlot = i;
				}
			}
		}
		
		if(bestSlot < 0)
		{
			for(int i=0; i<numSlots; i++)
			{
				if((slots[i].ItemTypes & _item.ItemType) > 0 && CanMove(slots[i]))
				{
					bestSlot = 1;
					break;
				}
			}
		}
		
		if(bestSlot > -1)
		{
			return true;
		}
		
		return false;
	}

	public bool CanSwap(InventorySlot _slot1, InventorySlot _slot2)
	{
		return false;
	}

	/// <summary>
	/// Moves items from the end of the slot's list into each other slot in turn, filling it while
	/// CanHoldItem accepts, and stops once the source index drops below zero.
	/// </summary>
	private void MoveFromSlot(InventorySlot _slot)
	{
		int _toSwap = _slot.GetAllItems().Count - 1;

		bool outOfSpace = false;

		for(int i=0; i<numSlots; i++)
		{
			if(_slot != slots[i])
			{
				while(slots[i].CanHoldItem(_slot.GetAllItems()[_toSwap]))
				{
					InventoryItem _item = _slot.GetAllItems()[_toSwap];
					_slot.RemoveItem(_item);
					slots[i].AddItem(_item);
					_toSwap--;

					if(_toSwap<0)
					{
						outOfSpace = true;
						break;
					}
				}

				if(outOfSpace)
				{
					break;
				}
			}
		}
	}

	/// <summary>
	/// Starts from the last item's index and, for each other slot able to take that item, subtracts
	/// its free room (a single-item slot taking a stackable counts as 5); e.g. 3 items give index
	/// 2, a stack slot with 2 of 5 used takes 3, index reaches -1, so true.
	/// </summary>
	private bool CanMove(InventorySlot _slot)
	{
		int _toSwap = _slot.GetAllItems().Count - 1;
		
		for(int i=0; i<numSlots; i++)
		{
			if(_slot != slots[i])
			{
				if(slots[i].CanHoldItem(_slot.GetAllItems()[_toSwap]))
				{
					if((_slot.GetAllItems()[_toSwap].ItemType & InventoryItemType.Stackable) > 0 && slots[i].MaxItems == 1)
					{
						_toSwap -= 5;
					}
					else
					{
						_toSwap -= (slots[i].MaxItems - slots[i].GetAllItems().Count);
					}
				}

				if(_toSwap<0)
				{
					break;
				}
			}
		}
		
		if(_toSwap < 0)
		{
			return true;
		}
		return false;
	}

	public bool RemoveItem(InventoryItem _item)
	{
		return RemoveItem(_item, true);
	}

	/// <summary>
	/// Returns false unless the item is in the flat list; otherwise clears it from every slot
	/// holding it, drops it from the list and, if _processItem, runs its removed hook.
	/// </summary>
	protected bool RemoveItem(InventoryItem _item, bool _processItem)
	{
		if(items.Contains(_item))
		{
			for(int i=0; i<numSlots; i++)
			{
				if(slots[i].ContainsItem(_item))
				{
					slots[i].RemoveItem(_item);
				}
			}
			items.Remove(_item);

			if(_processItem)
			{
				_item.RemovedFromInventory(owner);
			}
			
			return true;
		}

		return false;
	}

	/// <summary>
	/// Re-adds an item to find it a new slot without firing its added or removed hooks. If no slot
	/// takes it, its removed hook runs and false is returned.
	/// </summary>
	public bool JuggleItem(InventoryItem _item)
	{
		if(items.Contains(_item))
		{
			RemoveItem(_item, false);
			if(!AddItem(_item, true, false))
			{
				_item.RemovedFromInventory(owner);
				return false;
			}

			return true;
		}
		return false;
	}

	/// <summary>
	/// Matches the exact runtime type only, so subclasses of _itemType are not counted.
	/// </summary>
	public bool HasItemType(System.Type _itemType)
	{
		bool retVal = false;
		
		foreach(InventoryItem _item in items)
		{
			if(_item.GetType() == _itemType)
			{
				retVal = true;
				break;
			}
		}
		return retVal;
	}

	/// <summary>
	/// Returns the first item of exactly that type in the order items were added, or null.
	/// </summary>
	public InventoryItem GetItemByType(System.Type _itemType)
	{
		InventoryItem retItem = null;
		foreach(InventoryItem _item in items)
		{
			if(_item.GetType() == _itemType)
			{
				retItem = _item;
				break;
			}
		}

		return retItem;
	}

	/// <summary>
	/// Joins every key bound to the type in upper case with ", ", e.g. "P" for HealthPotionItem by
	/// default; empty when the type has no key.
	/// </summary>
	public string GetHotKeyString(System.Type _itemType)
	{
		string shortCut = string.Empty;

		if(hotKeyTable.ContainsValue(_itemType))
		{
			foreach(string s in hotKeyTable.Keys)
			{
				if(hotKeyTable[s] == _itemType)
				{
					if(shortCut != string.Empty)
					{
						shortCut += ", ";
					}
					shortCut += s.ToUpper();
				}
			}
		}

		return shortCut;
	}

	/// <summary>
	/// A single space unbinds every key for the type and returns true; otherwise the key is rebound
	/// to the type, returning false only when it already points there.
	/// </summary>
	public bool SetShortCut(string _keyCode, System.Type _itemType)
	{
		if(_keyCode == " ")
		{
			if(hotKeyTable.ContainsValue(_itemType))
			{
				List<string> removalStrings = new List<string>();
				foreach(string s in hotKeyTable.Keys)
				{
					if(hotKeyTable[s] == _itemType)
					{
						removalStrings.Add(s);
					}
				}

				foreach(string s in removalStrings)
				{
					hotKeyTable.Remove(s);
				}
				
			}

			return true;
		}

		if(hotKeyTable.ContainsKey(_keyCode))
		{
			if(hotKeyTable[_keyCode] == _itemType)
			{
				return false;
			}

			hotKeyTable.Remove(_keyCode);
		}

		if(!hotKeyTable.ContainsKey(_keyCode))
		{
			hotKeyTable.Add(_keyCode, _itemType);
		}

		return true;
	}

	/// <summary>
	/// Polled per frame; while either Shift key is held no shortcut fires.
	/// </summary>
	public void FireShortcuts()
	{
		string inputCheck = Input.inputString;
		if(Input.anyKeyDown)
		{
			if(Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.RightShift))
			{
				string shiftedKey = string.Empty;
				foreach(char c in inputCheck.ToCharArray())
				{
					shiftedKey = c.ToString();
				}
			}
			else
			{
				foreach(string s in hotKeyTable.Keys)
				{
					if(Input.GetKeyDown(s))
					{
						// Uses the first held item of the bound type; both events are sent with no
						// slot.
						InventoryItem _item = GetItemByType(hotKeyTable[s]);
						if(_item != null)
						{
							EventManager.AddEvent(new InventoryBeginClickItemEvent(null, null, _item));
							EventManager.AddEvent(new InventoryTryUseItemEvent(null, _item));
						}
					}
				}

				// Number keys 1 to 9 use single-item slots holding a usable item, unless that
				// digit is bound as a hotkey.
				for(int i=0; i<numSlots; i++)
				{
					string keyCode = "" + (i+1);
					// "10" has two characters, so the loop ends at the tenth slot.
					if(keyCode.Length > 1) { break; }
					if(hotKeyTable.ContainsKey(keyCode)) { continue; }
					if(GetSlot(i).MaxItems == 1 && GetSlot(i).ContainsItem() && GetSlot(i).GetItem().Usable)
					{
						if(Input.GetKeyDown(keyCode))
						{
							EventManager.AddEvent(new InventoryBeginClickItemEvent(null, GetSlot(i), GetSlot(i).GetItem()));
							EventManager.AddEvent(new InventoryTryUseItemEvent(GetSlot(i), GetSlot(i).GetItem()));
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Each type is kept at most once, so repeated adds need only one remove.
	/// </summary>
	public void AddGlowingItem(System.Type _itemType)
	{
		if(!glowingItems.Contains(_itemType))
		{
			glowingItems.Add(_itemType);
		}
	}

	public void RemoveGlowingItem(System.Type _itemType)
	{
		if(glowingItems.Contains(_itemType))
		{
			glowingItems.Remove(_itemType);
		}
	}

	/// <summary>
	/// Clears the per-type glows and the conversion bar glow together.
	/// </summary>
	public void ClearGlowingItems()
	{
		glowingItems.Clear();
		conversionBarGlow = false;
	}

	public bool DoesItemGlow(System.Type _itemType)
	{
		return glowingItems.Contains(_itemType);
	}

	public void SetConversionBarGlow(bool _glow)
	{
		conversionBarGlow = _glow;
	}

	public bool GetConversionBarGlow()
	{
		return conversionBarGlow;
	}
}
