/*
 * Defines a usable item whose use replaces the registered ClickHandler with a
 * SlayWandClickHandler. Adding and removing only defer to the base class.
 */
using System.Xml.Serialization;
using Ionic.Zlib;
using UnityEngine;

public class WhistleItem : InventoryItem {

	#region Constructors
	public WhistleItem() : base(
		5,
		10,
		TextManager.getTextManager().GetText("InvItemName_Whistle"),
		"textures/Bang",
		InventoryItemType.Physical | InventoryItemType.Magical) {

		description = TextManager.getTextManager().GetText("InvItemDescription_Whistle");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_Whistle");
		SetAllSpriteNumbers(9227);

		usable = true;
	}
	#endregion

	#region Add/Remove Item
	public override void AddedToInventory(PlayerObject _player) {

		base.AddedToInventory(_player);
	}

	public override void RemovedFromInventory(PlayerObject _player) {

		base.RemovedFromInventory(_player);
	}
	#endregion

	#region Use
	public override void UseItem() {

		// The removed ClickHandler and this whistle are both handed to the new handler, which
		// holds them while the original is off the event manager.
		GameEventHandler handler = EventManager.GetHandlerByType(typeof(ClickHandler));
		EventManager.RemoveHandler(handler);
		EventManager.AddHandler(new SlayWandClickHandler(handler, this));

		base.UseItem();
	}
	#endregion
}
