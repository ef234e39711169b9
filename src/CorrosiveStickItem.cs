/// <summary>
/// Grants the player CorrosiveEffect while the item is held. Adding the item applies the effect
/// before the base add, and removing it strips the effect before the base removal.
/// </summary>
public class CorrosiveStickItem : InventoryItem
{
	public CorrosiveStickItem() : base(1, 30, TextManager.getTextManager().GetText("InvItemName_CorrosiveStick"), "textures/Bang", InventoryItemType.Physical)
	{
		this.description = TextManager.getTextManager().GetText("InvItemDescription_CorrosiveStick");
		this.explanation = TextManager.getTextManager().GetText("InvItemExplanation_CorrosiveStick");
		this.SetAllSpriteNumbers(14351);
	}

	public override void AddedToInventory(PlayerObject _player)
	{
		_player.Effects.AddEffect(typeof(CorrosiveEffect));
		base.AddedToInventory(_player);
	}

	public override void RemovedFromInventory(PlayerObject _player)
	{
		_player.Effects.RemoveEffect(typeof(CorrosiveEffect));
		base.RemovedFromInventory(_player);
	}
}
