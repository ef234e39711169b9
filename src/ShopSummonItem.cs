/*
 * Defines a usable item. If the dungeon's ShopItemChooser still has choices, using it consumes the
 * item, draws an item from the chooser and spawns it as a shop at the player's cell on the current
 * grid. With no choices left, it shows a failure speech bubble and stays in the inventory.
 */
using System.Xml.Serialization;
using Ionic.Zlib;
using UnityEngine;

public class ShopSummonItem : InventoryItem {

	#region Constructors
	public ShopSummonItem() : base(
		10,
		20,
		TextManager.getTextManager().GetText("InvItemName_ShopSummon"),
		"textures/Bang",
		InventoryItemType.Physical | InventoryItemType.Magical | InventoryItemType.Weapon) {

		description = TextManager.getTextManager().GetText("InvItemDescription_ShopSummon");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_ShopSummon");
		SetAllSpriteNumbers(19459);

		usable = true;
	}
	#endregion

	#region Use
	public override void UseItem() {

		if (GameManager.dungeon.ShopItemChooser.Count > 0) {
			EventManager.AddEvent(new InventoryRemoveItemEvent(owner, this));

			// The result of MakeChoice is cast to InventoryItem, so the cast throws if the chooser
			// returns anything else.
			InventoryItem itemToAdd = (InventoryItem)GameManager.dungeon.ShopItemChooser.MakeChoice();
			EventManager.AddEvent(new ShopSpawnEvent(GameManager.gridManager.CurrentGrid, new GridPos(owner.GridPosX, owner.GridPosY), itemToAdd));
			// A MoveEvent to the player's own cell is queued last, after the spawn event.
			EventManager.AddEvent(new MoveEvent(owner.GridPosX, owner.GridPosY));

		} else {
			Vector2 position = new Vector2(GameManager.player.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x,
				GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y);
			SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("InvItemDescription_ShopSummonFail"), graphic,
				ImageAlign.left, position, SpeechBubbleAlign.none, SpeechBubbleType.game_event);
		}

		// base.UseItem runs in both branches, including the failure case.
		base.UseItem();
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
}
