/*
 * Defines a usable physical item with its texts looked up by key; its use and its inventory add
 * and remove hooks only call the InventoryItem implementations.
 */
using UnityEngine;

public class AlchemistQuestStoneItem : InventoryItem
{
	public AlchemistQuestStoneItem() : base(25, 0, TextManager.getTextManager().GetText("InvItemName_AlchemistQuestStone"), "textures/Bang", InventoryItemType.Physical)
	{
		description = TextManager.getTextManager().GetText("InvItemDescription_AlchemistQuestStone");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_AlchemistQuestStone");
		SetAllSpriteNumbers(19463);
		// Only this item and the seals set hueShift here; this one gets 0.5.
		hueShift = 0.5f;

		usable = true;
	}

	/// <summary>
	/// Goes straight to InventoryItem.UseItem, as the two hooks below do.
	/// </summary>
	public override void UseItem ()
	{
		base.UseItem();
	}

	public override void AddedToInventory(PlayerObject _player)
	{
		base.AddedToInventory(_player);
	}

	public override void RemovedFromInventory(PlayerObject _player)
	{
		base.RemovedFromInventory(_player);
	}
}
