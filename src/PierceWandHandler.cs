using UnityEngine;
using System;

/// <summary>
/// While the pierce wand is carried the player's spells pierce: SpellPierceEffect, which the
/// fireball and the Sorcerer's spell damage read, is on the player from pickup until the wand
/// leaves the inventory. Fireballs cost 1 less mana: the wand changes those held when it comes and
/// goes, this handler those that come and go meanwhile.
/// </summary>
public class PierceWandHandler : GameEventHandler
{
	private PierceWandItem item;

	public PierceWandHandler(PierceWandItem _item) : base(5)
	{
		item = _item;
		typeList.Add(typeof(InventoryAddItemEvent));
		typeList.Add(typeof(InventoryRemoveItemEvent));
		GameManager.player.Effects.AddEffect(typeof(SpellPierceEffect));
	}

	public virtual void ProcessGameEvent(InventoryAddItemEvent _event)
	{
		if (_event.item.GetType() == typeof(FireballGlyph))
		{
			(_event.item as FireballGlyph).ManaCost -= 1;
		}
	}

	/// <summary>
	/// Runs after InventoryHandler (priority 1) took the wand out; the wand's own removal of this
	/// handler only takes effect after this event.
	/// </summary>
	public virtual void ProcessGameEvent(InventoryRemoveItemEvent _event)
	{
		if (_event.item == item)
		{
			_event.player.Effects.RemoveEffect(typeof(SpellPierceEffect));
		}
		else if (_event.item.GetType() == typeof(FireballGlyph))
		{
			(_event.item as FireballGlyph).ManaCost += 1;
		}
	}
}
