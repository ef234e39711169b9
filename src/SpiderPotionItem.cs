/*
 * Defines a quest potion carrying healthValue and manaValue, both starting at 0. Using it restores
 * both, cures poison and mana burn, plays a quaff sound and queues its own removal.
 */
using System.Xml.Serialization;
using Ionic.Zlib;
using UnityEngine;

public class SpiderPotionItem : InventoryItem {

	#region Data Members
	public int healthValue;
	public int manaValue;
	#endregion

	#region Constructor
	public SpiderPotionItem() : base(
		15,
		50,
		TextManager.getTextManager().GetText("InvItemName_SpiderPotion"),
		"textures/ManaPotion",
		InventoryItemType.Physical | InventoryItemType.Magical | InventoryItemType.Lockerable) {

		healthValue = 0;
		manaValue = 0;
		itemType |= InventoryItemType.Quest;
		description = string.Format(TextManager.getTextManager().GetText("InvItemDescription_SpiderPotion"), healthValue, manaValue);

		hueShift = 0.25f;
		SetAllSpriteNumbers(17409);
	}
	#endregion

	/// <summary>
	/// Call this after changing healthValue or manaValue, because the constructor only formats the
	/// starting zeros.
	/// </summary>
	public void UpdateDescription() {
		description = string.Format(TextManager.getTextManager().GetText("InvItemDescription_SpiderPotion"), healthValue, manaValue);
	}

	#region Use
	public override void UseItem() {

		// base.UseItem runs first here, before the restore steps.
		base.UseItem();

		GameManager.player.AddHealth(healthValue, false);
		EventManager.AddEvent(new PlayerPoisonCureEvent(owner));
		GameManager.player.AddMana(manaValue);
		EventManager.AddEvent(new PlayerManaBurnCureEvent(owner));

		EventManager.AddEvent(new AudioPotionQuaffEvent(0f));
		EventManager.AddEvent(new InventoryRemoveItemEvent(owner, this));
	}
	#endregion
}
