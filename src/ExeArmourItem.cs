/*
 * Defines an item that grants 20 physical resistance, capped at the player's MaxResistance, while
 * held.
 */
using System.Xml.Serialization;
using Ionic.Zlib;
using UnityEngine;

public class ExeArmourItem : InventoryItem {

	#region Constructors
	public ExeArmourItem() : base(
		1,
		1,
		TextManager.getTextManager().GetText("InvItemName_ExeArmour"),
		"textures/Bang",
		InventoryItemType.Physical) {

		description = TextManager.getTextManager().GetText("InvItemDescription_ExeArmour");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_ExeArmour");
		SetAllSpriteNumbers(19465);
	}
	#endregion

	#region Add/Remove Item
	public override void AddedToInventory(PlayerObject _player) {

		PhysicalResistEffect resist;
		// The cap is read from GameManager.player, not from _player.
		resist = new PhysicalResistEffect(_player.Effects, 20, GameManager.player.MaxResistance);
		_player.Effects.AddEffectInstance(typeof(PhysicalResistEffect), resist);

		base.AddedToInventory(_player);
	}

	public override void RemovedFromInventory(PlayerObject _player) {

		PhysicalResistEffect resist;
		// An effect with the same amount and cap is built for removal, mirroring the one added on
		// pickup.
		resist = new PhysicalResistEffect(_player.Effects, 20, GameManager.player.MaxResistance);
		_player.Effects.RemoveEffectInstance(typeof(PhysicalResistEffect), resist);

		base.RemovedFromInventory(_player);
	}
	#endregion
}
