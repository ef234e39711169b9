/*
 * Defines an item that gives the player a SlowStrikeEffect and a PhysicalPierceEffect while held,
 * and removes both by type on removal.
 */
using System.Xml.Serialization;
using Ionic.Zlib;
using UnityEngine;

public class ReallyBigSwordItem : InventoryItem {

	#region Constructors
	public ReallyBigSwordItem() : base(
		12,
		35,
		TextManager.getTextManager().GetText("InvItemName_ReallyBigSword"),
		"textures/Bang",
		InventoryItemType.Physical) {

		description = TextManager.getTextManager().GetText("InvItemDescription_ReallyBigSword");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_ReallyBigSword");
		SetAllSpriteNumbers(19456);
		hueShift = 0.5f;
	}
	#endregion

	#region Add/Remove Item
	public override void AddedToInventory(PlayerObject _player) {
		_player.Effects.AddEffect(typeof(SlowStrikeEffect));
		_player.Effects.AddEffect(typeof(PhysicalPierceEffect));

		base.AddedToInventory(_player);
	}

	public override void RemovedFromInventory(PlayerObject _player) {
		// Removal is by type only, so it depends on the same two types being named in both
		// methods.
		_player.Effects.RemoveEffect(typeof(SlowStrikeEffect));
		_player.Effects.RemoveEffect(typeof(PhysicalPierceEffect));

		base.RemovedFromInventory(_player);
	}
	#endregion
}
