/*
 * Defines a stackable, usable seal item whose use swaps the registered click handler for a
 * seal-specific one before the base use runs.
 */
using UnityEngine;

public class CompressionSealItem : InventoryItem
{
	public CompressionSealItem() : base(16, 5, TextManager.getTextManager().GetText("InvItemName_CompressionSeal"), "textures/Bang", InventoryItemType.Physical)
	{
		// The Stackable flag makes Inventory.AddItem look for a stacking slot first.
		itemType |= InventoryItemType.Stackable;

		description = TextManager.getTextManager().GetText("InvItemDescription_CompressionSeal");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_CompressionSeal");
		hueShift = 0.23f;
		SetAllSpriteNumbers(19459);

		usable = true;
	}

	public override void UseItem ()
	{
		// Replaces the registered ClickHandler with a CompressionSealClickHandler that is handed
		// the removed handler and this item.
		GameEventHandler handler = EventManager.GetHandlerByType(typeof(ClickHandler));
		EventManager.RemoveHandler(handler);
		EventManager.AddHandler(new CompressionSealClickHandler(handler, this));

		base.UseItem();
	}
}
