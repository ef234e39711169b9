/*
 * A lockable charm that grants physical resistance while held. Adding it applies a
 * PhysicalResistEffect built with 4 and the player's MaxResistance, then shows a speech bubble
 * beside the player. Removing it passes a matching effect to RemoveEffectInstance.
 */
using UnityEngine;

public class WhisperCharmItem : InventoryItem
{
	/// <summary>
	/// A conversion value of -1 is passed, the same as the monster heads use.
	/// </summary>
	public WhisperCharmItem() : base(1, -1, TextManager.getTextManager().GetText("InvItemName_WhisperCharm"), "textures/Bang", InventoryItemType.Physical | InventoryItemType.Usable | InventoryItemType.Quaffable)
	{
		this.itemType |= InventoryItemType.Lockerable;
		this.description = TextManager.getTextManager().GetText("InvItemDescription_WhisperCharm");
		this.explanation = TextManager.getTextManager().GetText("InvItemExplanation_WhisperCharm");
		this.hueShift = 0.5f;
		this.SetAllSpriteNumbers(9228);
	}

	public override void AddedToInventory(PlayerObject _player)
	{
		// The effect is added as an explicit instance so that its amount of 4 and limit of
		// MaxResistance are fixed at pickup.
		PhysicalResistEffect _instance = new PhysicalResistEffect(_player.Effects, 4f, GameManager.player.MaxResistance);
		_player.Effects.AddEffectInstance(typeof(PhysicalResistEffect), _instance);
		// The world point at the centre of the player's tile: grid coordinates plus 0.5, offset by
		// the current grid's position.
		Vector2 vector = new Vector2((float)GameManager.player.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, (float)GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y);
		SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("InvItemDescription_WhisperCharmAdd"), this.graphic, ImageAlign.left, vector, SpeechBubbleAlign.none, SpeechBubbleType.game_event);
		base.AddedToInventory(_player);
	}

	public override void RemovedFromInventory(PlayerObject _player)
	{
		// A new instance with the same 4 and MaxResistance arguments is passed for removal, not
		// the instance created on add.
		PhysicalResistEffect _instance = new PhysicalResistEffect(_player.Effects, 4f, GameManager.player.MaxResistance);
		_player.Effects.RemoveEffectInstance(typeof(PhysicalResistEffect), _instance);
		base.RemovedFromInventory(_player);
	}
}
