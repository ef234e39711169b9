/*
 * A lockable wand that, while held, registers its PierceWandHandler and makes each FireballGlyph
 * in the player's inventory cost one less mana. Removing it unregisters the handler and adds the
 * mana back.
 */
using System.Collections.Generic;
using UnityEngine;

public class PierceWandItem : InventoryItem
{
	private PierceWandHandler handler;

	public PierceWandItem() : base(13, 30, TextManager.getTextManager().GetText("InvItemName_PierceWand"), "textures/Bang", InventoryItemType.Physical | InventoryItemType.Usable)
	{
		this.itemType |= InventoryItemType.Lockerable;
		this.description = TextManager.getTextManager().GetText("InvItemDescription_PierceWand");
		this.explanation = TextManager.getTextManager().GetText("InvItemExplanation_PierceWand");
		this.SetAllSpriteNumbers(9227);
		this.hueShift = 0.25f;
	}

	public override void AddedToInventory(PlayerObject _player)
	{
		this.handler = new PierceWandHandler(this);
		EventManager.AddHandler(this.handler);
		// Runs after the handler is registered and is mirrored by ChangeFireballCost(1) on
		// removal.
		this.ChangeFireballCost(-1);
		base.AddedToInventory(_player);
	}

	public override void RemovedFromInventory(PlayerObject _player)
	{
		EventManager.RemoveHandler(this.handler);
		this.ChangeFireballCost(1);
		base.RemovedFromInventory(_player);
	}

	/// <summary>
	/// Walks the player's whole inventory and shifts the ManaCost of each exact FireballGlyph by
	/// _change. The test matches the exact type, so subclasses of FireballGlyph are left alone.
	/// </summary>
	private void ChangeFireballCost(int _change)
	{
		List<InventoryItem> allItems = GameManager.player.Inventory.GetAllItems();
		foreach (InventoryItem inventoryItem in allItems)
		{
			if (inventoryItem.GetType() == typeof(FireballGlyph))
			{
				(inventoryItem as FireballGlyph).ManaCost += _change;
			}
		}
	}
}
