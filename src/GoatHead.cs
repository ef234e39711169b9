/// <summary>
/// A monster-head trophy item whose inventory add, remove and use overrides each just forward to
/// MonsterHeadItem, adding nothing of their own.
/// </summary>
public class GoatHead : MonsterHeadItem
{
	protected PlayerObject player;

	public GoatHead() : base(350, -1, TextManager.getTextManager().GetText("InvItemName_GoatHead"), "textures/vampire", InventoryItemType.Physical | InventoryItemType.Usable)
	{
		this.SetAllSpriteNumbers(14336);
	}

	public override void AddedToInventory(PlayerObject _player)
	{
		base.AddedToInventory(_player);
	}

	public override void RemovedFromInventory(PlayerObject _player)
	{
		base.RemovedFromInventory(_player);
	}

	public override void UseItem()
	{
		base.UseItem();
	}
}
