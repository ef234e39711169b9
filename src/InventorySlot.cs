/*
 * Holds up to maxItems items of allowed type flags for an Inventory, with capacity and the
 * Stackable flag changing as stackable items come and go. A slot starts at capacity 1 unless built
 * with Stackable, grows to maximumSlotSize when a stackable item is added, and drops back to 1
 * without Stackable once emptied.
 */
using UnityEngine;
using System.Collections.Generic;

public class InventorySlot
{
	protected InventoryItemType itemTypes;
	protected List<InventoryItem> items;
	protected int maxItems;
	protected Inventory inventory;

	public int slotNumber;

	public InventorySlot(Inventory _inventory, InventoryItemType _allowedItemTypes)
	{
		inventory = _inventory;
		itemTypes = _allowedItemTypes;
		slotNumber = -1;

		items = new List<InventoryItem>();

		maxItems = 1;
		if((itemTypes & InventoryItemType.Stackable) > 0)
		{
			maxItems = maximumSlotSize;
		}
	}

	/// <summary>
	/// Shared stacking capacity, read when a slot is built and each time a stackable item is added.
	/// </summary>
	public static int maximumSlotSize = 5;

	public InventoryItemType ItemTypes
	{
		get
		{
			return itemTypes;
		}
	}

	public int MaxItems
	{
		get
		{
			return maxItems;
		}
	}

	/// <summary>
	/// A stackable item fits any stacking slot with room regardless of its type flags; a
	/// single-item slot must be empty and share a flag with the item.
	/// </summary>
	public virtual bool CanHoldItem(InventoryItem _item)
	{
		if((_item.ItemType & InventoryItemType.Stackable) > 0)
		{
			if(maxItems == 1)
			{
				if(items.Count == 0 && (_item.ItemType & itemTypes) > 0)
				{
					return true;
				}
			}
			else
			{
				if(items.Count < maxItems)
				{
					return true;
				}
			}
		}
		else if(items.Count == 0 && (_item.ItemType & itemTypes) > 0)
		{
			return true;
		}
		return false;
	}

	public virtual bool CanSwapItems(InventorySlot _slot)
	{
		if(items.Count == 0 || _slot.items.Count == 0)
		{
			return false;
		}
		
		if(maxItems == 1 && _slot.maxItems == 1)
		{
			return (items[0].ItemType & _slot.itemTypes) > 0 && (_slot.items[0].ItemType & itemTypes) > 0;
		}
		else if(maxItems > 1)
		{
			if(_slot.maxItems > 1)
			{
				Debug.Log("OMG! THEY BOTH STACK!");
				return false;
			}
			
			return (_slot.items[0].ItemType & itemTypes) > 0;
		}
		else
		{
			return (items[0].ItemType & _slot.itemTypes) > 0;
		}
	}

	/// <summary>
	/// A single-item slot moves its item out, pulls every item of the other slot in, then puts the
	/// held item there; a stacking slot hands the call to the other slot so that branch runs.
	/// </summary>
	public virtual void SwapItems(InventorySlot _swapSlot)
	{
		if(maxItems == 1)
		{
			InventoryItem holdItem = items[0];
			RemoveItem(holdItem);
			
			while(_swapSlot.items.Count > 0)
			{
				InventoryItem _item = _swapSlot.GetItem();
				_swapSlot.RemoveItem(_item);
				AddItem(_item);
			}
			
			_swapSlot.AddItem(holdItem);
		}
		else
		{
			_swapSlot.SwapItems(this);
		}
	}

	/// <summary>
	/// Null is ignored, and an item beyond capacity is not added and no error is raised.
	/// </summary>
	public virtual void AddItem(InventoryItem _item)
	{
		if(_item == null)
		{
			return;
		}

		if((_item.ItemType & InventoryItemType.Stackable) > 0)
		{
			maxItems = maximumSlotSize;
			itemTypes |= InventoryItemType.Stackable;
		}

		if(items.Count < maxItems)
		{
			items.Add(_item);
		}
	}

	public virtual void RemoveItem(InventoryItem _item)
	{
		if(_item != null)
		{
			items.Remove(_item);
		}

		if(items.Count == 0)
		{
			maxItems = 1;
			itemTypes &= ~InventoryItemType.Stackable;
		}
	}

	public virtual bool ContainsItem(InventoryItem _item)
	{
		return items.Contains(_item);
	}

	public virtual bool ContainsItem()
	{
		if(items.Count > 0)
		{
			return true;
		}

		return false;
	}

	public virtual InventoryItem GetItem()
	{
		if(items.Count > 0)
		{
			return items[0];
		}

		return null;
	}

	public virtual List<InventoryItem> GetAllItems()
	{
		return items;
	}
}
