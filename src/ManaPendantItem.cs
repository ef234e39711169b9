/*
 * A lockable pendant that raises the player's maximum mana by 2 while held and lowers it again on
 * removal.
 */
using UnityEngine;

public class ManaPendantItem : InventoryItem
{
	public ManaPendantItem() : base(13, 35, TextManager.getTextManager().GetText("InvItemName_ManaPendant"), "textures/Bang", InventoryItemType.Physical)
	{
		this.itemType |= InventoryItemType.Lockerable;
		this.description = TextManager.getTextManager().GetText("InvItemDescription_ManaPendant");
		this.explanation = TextManager.getTextManager().GetText("InvItemExplanation_ManaPendant");
		this.SetAllSpriteNumbers(9217);
	}

	public override void AddedToInventory(PlayerObject _player)
	{
		_player.ManaMax += 2;
		base.AddedToInventory(_player);
	}

	public override void RemovedFromInventory(PlayerObject _player)
	{
		_player.ManaMax -= 2;
		// Clamps current mana to the lowered cap, so 9 of 10 mana becomes 8 of 8 after removal.
		if (_player.Mana > _player.ManaMax)
		{
			_player.Mana = _player.ManaMax;
		}
		// The clamp happens before the base removal, so the player never leaves this method above
		// the cap.
		base.RemovedFromInventory(_player);
	}
}
