/*
 * A lockable amulet that adds 10 to maximum health and registers a SpiderAmuletHandler while held.
 * Removal unregisters that same handler instance and takes the 10 back.
 */
using UnityEngine;

public class SpiderAmuletItem : InventoryItem
{
	/// <summary>
	/// Holds the handler created on add, so removal can unregister the exact instance.
	/// </summary>
	private SpiderAmuletHandler handler;

	public SpiderAmuletItem() : base(2, 20, TextManager.getTextManager().GetText("InvItemName_SpiderAmulet"), "textures/Bang", InventoryItemType.Physical)
	{
		this.itemType |= InventoryItemType.Lockerable;
		this.description = TextManager.getTextManager().GetText("InvItemDescription_SpiderAmulet");
		this.explanation = TextManager.getTextManager().GetText("InvItemExplanation_SpiderAmulet");
		this.hueShift = 0.2f;
		this.SetAllSpriteNumbers(9217);
	}

	public override void AddedToInventory(PlayerObject _player)
	{
		_player.HealthMax += 10;
		this.handler = new SpiderAmuletHandler();
		EventManager.AddHandler(this.handler);
		base.AddedToInventory(_player);
	}

	public override void RemovedFromInventory(PlayerObject _player)
	{
		EventManager.RemoveHandler(this.handler);
		_player.HealthMax -= 10;
		// Health above the reduced cap is cut down, so 25 of 30 becomes 20 of 20 before the base
		// removal.
		if (_player.Health > _player.HealthMax)
		{
			_player.Health = _player.HealthMax;
		}
		base.RemovedFromInventory(_player);
	}
}
