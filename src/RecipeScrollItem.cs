/*
 * Defines a stackable usable item whose use shows the recipe read text in a speech bubble beside
 * the player. Adding and removing only defer to the base class.
 */
using System.Xml.Serialization;
using Ionic.Zlib;
using UnityEngine;

public class RecipeScrollItem : InventoryItem {

	#region Constructors
	public RecipeScrollItem()
		: base(
		1,
		1,
		TextManager.getTextManager().GetText("InvItemName_RecipeScroll"),
		"textures/Bang",
		InventoryItemType.Physical) {

		itemType |= InventoryItemType.Stackable;
		description = TextManager.getTextManager().GetText("InvItemDescription_RecipeScroll");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_RecipeScroll");
		SetAllSpriteNumbers(19459);

		usable = true;
	}
	#endregion

	#region Use
	public override void UseItem() {
		// The bubble sits at the centre of the player's cell: grid coordinates plus 0.5, shifted
		// by the current grid's world position. Example: cell (2, 7) on a grid at (0, 5) gives
		// (2.5, 12.5).
		Vector2 position = new Vector2(GameManager.player.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x,
			GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y);
		SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("InvItemDescription_RecipeScrollRead"), graphic, ImageAlign.left, position, SpeechBubbleAlign.none, SpeechBubbleType.game_event);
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
