/*
 * Defines an item that, while held, raises maximum health by 5 and the health regeneration bonus
 * by 1, but lowers the bonus damage percentage by 10. Removal reverses all three.
 */
using System.Xml.Serialization;
using Ionic.Zlib;
using UnityEngine;

public class BloodySigilItem : InventoryItem {

	#region Constructors
	public BloodySigilItem() : base(
		8,
		45,
		TextManager.getTextManager().GetText("InvItemName_BloodySigil"),
		"textures/Bang",
		InventoryItemType.Physical | InventoryItemType.Weapon) {

		itemType |= InventoryItemType.Lockerable;
		description = TextManager.getTextManager().GetText("InvItemDescription_BloodySigil");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_BloodySigil");
		SetAllSpriteNumbers(9219);
	}
	#endregion

	#region Add/Remove Item
	public override void AddedToInventory(PlayerObject _player) {
		_player.HealthMax += 5;
		_player.BonusDamagePercentage -= 10;
		_player.HealthRegenBonus++;

		base.AddedToInventory(_player);
	}

	public override void RemovedFromInventory(PlayerObject _player) {
		_player.HealthMax -= 5;
		_player.BonusDamagePercentage += 10;
		_player.HealthRegenBonus--;

		// Lowering the maximum can leave current health above it, so health is clamped. Example:
		// 22 health with a max of 25 drops to 20 when the max falls to 20.
		if (_player.Health > _player.HealthMax) {
			_player.Health = _player.HealthMax;
		}

		base.RemovedFromInventory(_player);
	}
	#endregion
}
