/*
 * Defines an item that raises the player's HealthBonus by 1 while held and lowers it by 1 on
 * removal.
 */
using System.Xml.Serialization;
using Ionic.Zlib;
using UnityEngine;

public class PromoHeartItem : InventoryItem {

	#region Constructors
	public PromoHeartItem() : base(
		14,
		30,
		TextManager.getTextManager().GetText("InvItemName_PromoHeart"),
		"textures/Bang",
		InventoryItemType.Physical) {

		itemType |= InventoryItemType.Lockerable;
		description = TextManager.getTextManager().GetText("InvItemDescription_PromoHeart");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_PromoHeart");
		SetAllSpriteNumbers(9220);
	}
	#endregion

	#region Add/Remove Item
	public override void AddedToInventory(PlayerObject _player) {
		_player.HealthBonus++;

		base.AddedToInventory(_player);
	}

	public override void RemovedFromInventory(PlayerObject _player) {
		// Only the bonus counter changes here. Current health is left as it is.
		_player.HealthBonus--;

		base.RemovedFromInventory(_player);
	}
	#endregion
}
