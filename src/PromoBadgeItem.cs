/*
 * Defines an item that adds 10 to the player's bonus damage percentage while held and subtracts
 * the same 10 on removal. The two calls must stay paired for the total to return to its earlier
 * value.
 */
using System.Xml.Serialization;
using Ionic.Zlib;
using UnityEngine;

public class PromoBadgeItem : InventoryItem {

	#region Constructors
	public PromoBadgeItem() : base(
		14,
		25,
		TextManager.getTextManager().GetText("InvItemName_PromoBadge"),
		"textures/Bang",
		InventoryItemType.Physical) {

		itemType |= InventoryItemType.Lockerable;
		description = TextManager.getTextManager().GetText("InvItemDescription_PromoBadge");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_PromoBadge");
		SetAllSpriteNumbers(9224);
	}
	#endregion

	#region Add/Remove Item
	public override void AddedToInventory(PlayerObject _player) {
		_player.BonusDamagePercentage += 10;

		base.AddedToInventory(_player);
	}

	public override void RemovedFromInventory(PlayerObject _player) {
		_player.BonusDamagePercentage -= 10;

		base.RemovedFromInventory(_player);
	}
	#endregion
}
