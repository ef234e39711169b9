/*
 * Defines an item that registers a new BlueBeadHandler each time it is added to an inventory.
 */
using System.Xml.Serialization;
using Ionic.Zlib;
using UnityEngine;

public class BlueBeadItem : InventoryItem {

	#region Constructors
	public BlueBeadItem() : base(
		5,
		10,
		TextManager.getTextManager().GetText("InvItemName_BlueBead"),
		"textures/Bang",
		InventoryItemType.Physical | InventoryItemType.Magical | InventoryItemType.Lockerable) {

		itemType |= InventoryItemType.Lockerable;
		description = TextManager.getTextManager().GetText("InvItemDescription_BlueBead");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_BlueBead");
		SetAllSpriteNumbers(19463);
	}
	#endregion

	#region Add/Remove Item
	public override void AddedToInventory(PlayerObject _player) {
		EventManager.AddHandler(new BlueBeadHandler());

		base.AddedToInventory(_player);
	}

	public override void RemovedFromInventory(PlayerObject _player) {

		// No reference is stored, so removal looks up the handler by type and unregisters
		// whichever BlueBeadHandler the lookup returns.
		EventManager.RemoveHandler(EventManager.GetHandlerByType(typeof(BlueBeadHandler)));

		base.RemovedFromInventory(_player);
	}
	#endregion
}
