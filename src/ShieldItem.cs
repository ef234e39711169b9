/*
 * Defines an item that adds DamageReductionEffect twice while held and removes it twice on
 * removal.
 */
using System.Xml.Serialization;
using Ionic.Zlib;
using UnityEngine;

public class ShieldItem : InventoryItem {

	#region Constructors
	public ShieldItem()
		: base(
			15,
			35,
			TextManager.getTextManager().GetText("InvItemName_Shield"),
			"textures/Bang",
			InventoryItemType.Physical) {

		description = TextManager.getTextManager().GetText("InvItemDescription_Shield");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_Shield");
		SetAllSpriteNumbers(9221);
	}
	#endregion

	#region Add/Remove Item
	public override void AddedToInventory(PlayerObject _player) {
		// Two calls use the same type. Removal makes the same two calls, so the number added and
		// the number removed match.
		_player.Effects.AddEffect(typeof(DamageReductionEffect));
		_player.Effects.AddEffect(typeof(DamageReductionEffect));

		base.AddedToInventory(_player);
	}

	public override void RemovedFromInventory(PlayerObject _player) {
		_player.Effects.RemoveEffect(typeof(DamageReductionEffect));
		_player.Effects.RemoveEffect(typeof(DamageReductionEffect));

		base.RemovedFromInventory(_player);
	}
	#endregion
}
