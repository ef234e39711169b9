/*
 * Defines a usable item that adds 10 to the bonus damage percentage while held and takes the same
 * 10 back on removal.
 */
using System.Xml.Serialization;
using Ionic.Zlib;
using UnityEngine;

public class BadgeOfPerseveranceItem : InventoryItem {

	#region Constructors
	public BadgeOfPerseveranceItem() : base(
		15,
		20,
		TextManager.getTextManager().GetText("InvItemName_BadgeOfPerseverance"),
		"textures/Bang",
		InventoryItemType.Physical | InventoryItemType.Lockerable) {

		description = TextManager.getTextManager().GetText("InvItemDescription_BadgeOfPerseverance");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_BadgeOfPerseverance");
		hueShift = 0.5f;
		SetAllSpriteNumbers(9224);

		usable = true;
	}
	#endregion

	#region Add/Remove Item
	public override void AddedToInventory(PlayerObject _player) {
		// This uses PlayerObject.GetPlayer() instead of the _player argument, so the bonus goes to
		// whatever that call returns.
		PlayerObject.GetPlayer().BonusDamagePercentage += 10;

		base.AddedToInventory(_player);
	}

	public override void RemovedFromInventory(PlayerObject _player) {
		PlayerObject.GetPlayer().BonusDamagePercentage -= 10;

		base.RemovedFromInventory(_player);
	}
	#endregion
}
