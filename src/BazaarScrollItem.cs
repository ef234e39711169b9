/*
 * Defines a usable item whose use shows a speech bubble of read text next to the player. Adding
 * and removing only defer to the base class.
 */
using System.Xml.Serialization;
using Ionic.Zlib;
using UnityEngine;

public class BazaarScrollItem : InventoryItem {

	#region Constructors
	public BazaarScrollItem()
		: base(
			15,
			0,
			TextManager.getTextManager().GetText("InvItemName_BazaarScroll"),
			"textures/Bang",
			InventoryItemType.Physical) {

		description = TextManager.getTextManager().GetText("InvItemDescription_BazaarScroll");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_BazaarScroll");
		SetAllSpriteNumbers(19459);
		usable = true;
	}
	#endregion

	#region Use
	public override void UseItem() {
		// The bubble's world position is the player's grid cell plus 0.5, which reaches the cell
		// centre, offset by the current grid's transform. Example: cell (3, 4) with the grid at
		// (10, 0) gives (13.5, 4.5).
		Vector2 position = new Vector2(GameManager.player.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x,
			GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y);
		SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("InvItemDescription_BazaarScrollRead"), graphic, ImageAlign.left, position, SpeechBubbleAlign.none, SpeechBubbleType.game_event);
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
