/*
 * Defines an item that adds 2 to the player's base damage while held and removes the same 2 when
 * it leaves the inventory, keeping the two changes paired.
 */
using System.Xml.Serialization;
using Ionic.Zlib;
using UnityEngine;

public class SwordItem : InventoryItem {

	#region Constructors
	public SwordItem()
		: base(
			25,
			35,
			TextManager.getTextManager().GetText("InvItemName_Sword"),
			"textures/Bang",
			InventoryItemType.Physical) {

		description = TextManager.getTextManager().GetText("InvItemDescription_Sword");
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
