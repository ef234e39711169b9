/*
 * Defines an item that, while held, registers a CorrosiveGloveHandler and gives the player a
 * CorrosiveEffect. Removal drops both in the reverse order.
 */
using System.Xml.Serialization;
using Ionic.Zlib;
using UnityEngine;

public class CorrosiveGloveItem : InventoryItem {

	#region Data Members
	/// <summary>
	/// Holds the exact handler registered on pickup, so RemovedFromInventory can unregister that
	/// same instance.
	/// </summary>
	GameEventHandler corrosiveHandler;
	#endregion

	#region Constructors
	public CorrosiveGloveItem()
		: base(
			15,
			45,
			TextManager.getTextManager().GetText("InvItemName_CorrosiveGlove"),
			"textures/Bang",
			InventoryItemType.Physical) {

		itemType |= InventoryItemType.Lockerable;
		description = TextManager.getTextManager().GetText("InvItemDescription_CorrosiveGlove");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_CorrosiveGlove");
		SetAllSpriteNumbers(19462);
		hueShift = 0.25f;
	}
	#endregion

	#region Add/Remove Item
	public override void AddedToInventory(PlayerObject _player) {

		corrosiveHandler = new CorrosiveGloveHandler();
		EventManager.AddHandler(corrosiveHandler);
		_player.Effects.AddEffect(typeof(CorrosiveEffect));

		base.AddedToInventory(_player);
	}

	public override void RemovedFromInventory(PlayerObject _player) {

		// The effect is removed first and then the handler, which is the reverse of the add order.
		_player.Effects.RemoveEffect(typeof(CorrosiveEffect));
		EventManager.RemoveHandler(corrosiveHandler);

		base.RemovedFromInventory(_player);
	}
	#endregion

}
