/*
 * Defines an item that registers a handler bound to itself when added. On removal it queues a
 * RemoveBalancedSwordEvent instead of removing the handler directly.
 */
using System.Xml.Serialization;
using Ionic.Zlib;
using UnityEngine;

public class BalancedSwordItem : InventoryItem {

	#region Constructors
	public BalancedSwordItem() : base(
		12,
		44,
		TextManager.getTextManager().GetText("InvItemName_BalancedSword"),
		"textures/Bang",
		InventoryItemType.Physical | InventoryItemType.Magical | InventoryItemType.Lockerable) {

		itemType |= InventoryItemType.Lockerable;
		description = TextManager.getTextManager().GetText("InvItemDescription_BalancedSword");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_BalancedSword");
		hueShift = 0.25f;
		SetAllSpriteNumbers(9225);
	}
	#endregion

	#region Add/Remove Item
	public override void AddedToInventory(PlayerObject _player) {
		EventManager.AddHandler(new BalancedSwordHandler(this));

		base.AddedToInventory(_player);
	}

	public override void RemovedFromInventory(PlayerObject _player) {
		// No handler reference is kept in this class, so teardown goes through the queued event
		// rather than EventManager.RemoveHandler.
		EventManager.AddEvent(new RemoveBalancedSwordEvent());

		base.RemovedFromInventory(_player);
	}
	#endregion
}
