/*
 * Defines an item that adds 2 to the player's base damage while held and takes 2 away on removal.
 * It reuses the Sword explanation text key.
 */
using System.Xml.Serialization;
using Ionic.Zlib;
using UnityEngine;

public class PromoSwordItem : InventoryItem {

	#region Constructors
	public PromoSwordItem() : base(
		15,
		35,
		TextManager.getTextManager().GetText("InvItemName_PromoSword"),
		"textures/Bang",
		InventoryItemType.Physical) {

		description = TextManager.getTextManager().GetText("InvItemDescription_PromoSword");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_Sword");
		SetAllSpriteNumbers(9218);
	}
	#endregion

	#region Add/Remove Item
	public override void AddedToInventory(PlayerObject _player) {
		_player.BaseDamage += 2;

		base.AddedToInventory(_player);
	}

	public override void RemovedFromInventory(PlayerObject _player) {
		_player.BaseDamage -= 2;

		base.RemovedFromInventory(_player);
	}
	#endregion
}
