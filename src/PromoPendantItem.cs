/*
 * Defines an item that raises maximum mana by 1 while held and lowers it by 1 on removal.
 */
using System.Xml.Serialization;
using Ionic.Zlib;
using UnityEngine;

public class PromoPendantItem : InventoryItem {

	#region Constructors
	public PromoPendantItem() : base(
		13,
		25,
		TextManager.getTextManager().GetText("InvItemName_PromoPendant"),
		"textures/Bang",
		InventoryItemType.Physical) {

		itemType |= InventoryItemType.Lockerable;
		description = TextManager.getTextManager().GetText("InvItemDescription_PromoPendant");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_PromoPendant");
		SetAllSpriteNumbers(9217);
	}
	#endregion

	#region Add/Remove Item
	public override void AddedToInventory(PlayerObject _player) {
		_player.ManaMax++;

		base.AddedToInventory(_player);
	}

	public override void RemovedFromInventory(PlayerObject _player) {
		_player.ManaMax--;

		// Current mana is clamped after the max drops. Example: with 5 mana and the max falling
		// from 5 to 4, mana ends at 4.
		if (_player.Mana > _player.ManaMax) {
			_player.Mana = _player.ManaMax;
		}

		base.RemovedFromInventory(_player);
	}
	#endregion
}
