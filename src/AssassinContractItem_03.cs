/*
 * A usable contract scroll that shows its localized read text in a speech bubble beside the player
 * when used, then defers to the base use. Adding and removing it change nothing beyond the base
 * behaviour.
 */
using UnityEngine;

public class AssassinContractItem_03 : InventoryItem
{
	public AssassinContractItem_03() : base(1, 100, TextManager.getTextManager().GetText("InvItemName_ContractScroll_01"), "textures/Bang", InventoryItemType.Physical)
	{
		this.description = TextManager.getTextManager().GetText("InvItemDescription_ContractScroll_01");
		this.explanation = TextManager.getTextManager().GetText("InvItemExplanation_ContractScroll_01");
		this.SetAllSpriteNumbers(19459);
		this.usable = true;
	}

	public override void UseItem()
	{
		// The bubble sits at the middle of the player's cell in world space: grid coordinates plus
		// 0.5, plus the current grid's position. For example, tile (7,1) on a grid at (0,-2) gives
		// (7.5, -0.5).
		Vector2 _position = new Vector2((float)GameManager.player.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, (float)GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y);
		SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("InvItemDescription_ContractScrollRead_03"), this.graphic, ImageAlign.left, _position, SpeechBubbleAlign.none, SpeechBubbleType.game_event);
		// The base use is called after the bubble is queued on screen.
		base.UseItem();
	}

	public override void AddedToInventory(PlayerObject _player)
	{
		base.AddedToInventory(_player);
	}

	public override void RemovedFromInventory(PlayerObject _player)
	{
		base.RemovedFromInventory(_player);
	}
}
