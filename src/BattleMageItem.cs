/*
 * Defines an item that raises fireballDamagePerLevel on the registered GlyphCastHandler by one
 * while held, and lowers it by one on removal.
 */
using System.Xml.Serialization;
using Ionic.Zlib;
using UnityEngine;

public class BattleMageItem : InventoryItem {

	#region Constructors
	public BattleMageItem() : base(
		25,
		20,
		TextManager.getTextManager().GetText("InvItemName_BattleMage"),
		"textures/Bang",
		InventoryItemType.Physical) {

		itemType |= InventoryItemType.Lockerable;
		description = TextManager.getTextManager().GetText("InvItemDescription_BattleMage");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_BattleMage");
		SetAllSpriteNumbers(19467);
	}
	#endregion

	#region Add/Remove Item
	public override void AddedToInventory(PlayerObject _player) {

		GlyphCastHandler glyphHandler = EventManager.GetHandlerByType(typeof(GlyphCastHandler)) as GlyphCastHandler;

		// If no GlyphCastHandler is registered at pickup, nothing changes, and removal skips in
		// the same way. The increment and decrement stay paired only if the handler is present at
		// both times.
		if (glyphHandler != null) {
			glyphHandler.fireballDamagePerLevel++;
		}

		base.AddedToInventory(_player);
	}

	public override void RemovedFromInventory(PlayerObject _player) {

		GlyphCastHandler glyphHandler = EventManager.GetHandlerByType(typeof(GlyphCastHandler)) as GlyphCastHandler;

		if (glyphHandler != null) {
			glyphHandler.fireballDamagePerLevel--;
		}

		base.RemovedFromInventory(_player);
	}
	#endregion

}
