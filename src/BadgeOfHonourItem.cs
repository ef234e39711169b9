/*
 * Defines an item that adds 10 to the player's bonus damage percentage while held. When used, it
 * consumes itself to register a death protection handler. Its AddedEffects list names
 * DeathProtectionEffect.
 */
using System.Xml.Serialization;
using Ionic.Zlib;
using UnityEngine;

public class BadgeOfHonourItem : InventoryItem {

	#region Constructors
	public BadgeOfHonourItem() : base(
		18,
		40,
		TextManager.getTextManager().GetText("InvItemName_BadgeOfHonour"),
		"textures/Bang",
		InventoryItemType.Physical) {

		itemType |= InventoryItemType.Lockerable;
		description = TextManager.getTextManager().GetText("InvItemDescription_BadgeOfHonour");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_BadgeOfHonour");
		SetAllSpriteNumbers(9224);

		usable = true;
		AddedEffects.AddEffect(typeof(DeathProtectionEffect));
	}
	#endregion

	#region Add/Remove Item
	public override void AddedToInventory(PlayerObject _player) {
		_player.BonusDamagePercentage += 10;

		base.AddedToInventory(_player);
	}

	public override void RemovedFromInventory(PlayerObject _player) {
		_player.BonusDamagePercentage -= 10;

		base.RemovedFromInventory(_player);
	}
	#endregion

	#region Use
	public override void UseItem() {

		// The check reads GameManager.player rather than owner. If the effect is already active,
		// the whole body is skipped, base.UseItem is not called, and the badge stays.
		if (!GameManager.player.Effects.CheckEffect(typeof(DeathProtectionEffect)))
		{
			EventManager.AddEvent(new InventoryRemoveItemEvent(owner, this));
			EventManager.AddHandler(new PlayerDeathProtectionHandler());
			EventManager.AddEvent(new AnimDeathProtectLoadEvent(new GridPos(PlayerObject.GetPlayer().GridPosX, PlayerObject.GetPlayer().GridPosY), 0.1f));
			base.UseItem();
		}
	}
	#endregion
}
