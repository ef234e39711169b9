/*
 * Defines an inventory item that registers its own event handler while held and lets outside code
 * replace its explanation text. A new handler is built on each add and unregistered on removal.
 */
using System.Xml.Serialization;
using Ionic.Zlib;
using UnityEngine;

public class AlchemistsScrollItem : InventoryItem {

	AlchemistsScrollHandler handler;
	/// <summary>
	/// Public so code outside the item can read or change it. The constructor starts it as true.
	/// </summary>
	public bool charged;	

	#region Constructors
	public AlchemistsScrollItem() : base(
		13,
		40,
		TextManager.getTextManager().GetText("InvItemName_AlchemistsScroll"),
		"textures/Bang",
		InventoryItemType.Physical | InventoryItemType.Weapon) {

		itemType |= InventoryItemType.Lockerable;
		description = TextManager.getTextManager().GetText("InvItemDescription_AlchemistsScroll");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_AlchemistsScroll_Charged");
		hueShift = 0.5f;
		SetAllSpriteNumbers(19459);

		charged = true;
	}
	#endregion

	#region Add/Remove Item
	public override void AddedToInventory(PlayerObject _player) {
		// The handler is given this item, so each handler is tied to one scroll instance.
		handler = new AlchemistsScrollHandler(this);
		EventManager.AddHandler(handler);

		base.AddedToInventory(_player);
	}

	public override void RemovedFromInventory(PlayerObject _player) {
		EventManager.RemoveHandler(handler);

		base.RemovedFromInventory(_player);
	}

	public void SetExplanation(string _explanation) {
		explanation = _explanation;
	}
	#endregion

}
