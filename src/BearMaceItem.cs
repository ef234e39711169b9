/*
 * Defines an item that gives the player a KnockBackEffect built with 25 while held, and removes an
 * instance built the same way when the item leaves the inventory.
 */
using System.Xml.Serialization;
using Ionic.Zlib;
using UnityEngine;

public class BearMaceItem : InventoryItem {

	#region Constructors
	public BearMaceItem() : base(
		12,
		35,
		TextManager.getTextManager().GetText("InvItemName_BearMace"),
		"textures/Bang",
		InventoryItemType.Physical) {

		description = TextManager.getTextManager().GetText("InvItemDescription_BearMace");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_BearMace");
		SetAllSpriteNumbers(19458);
	}
	#endregion

	#region Add/Remove Item
	public override void AddedToInventory(PlayerObject _player) {
		KnockBackEffect knockBack = new KnockBackEffect(_player.Effects, 25);
		_player.Effects.AddEffectInstance(typeof(KnockBackEffect), knockBack);
	
		base.AddedToInventory(_player);
	}

	public override void RemovedFromInventory(PlayerObject _player) {
		// A new KnockBackEffect with the same 25 is built for removal, matching the one added in
		// AddedToInventory.
		KnockBackEffect knockBack = new KnockBackEffect(_player.Effects, 25);
		_player.Effects.RemoveEffectInstance(typeof(KnockBackEffect), knockBack);

		base.RemovedFromInventory(_player);
	}
	#endregion
}
