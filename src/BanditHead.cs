/// <summary>
/// A monster-head trophy whose add, remove and use overrides all pass straight to MonsterHeadItem.
/// It differs from the base only in its name and sprite.
/// </summary>
public class BanditHead : MonsterHeadItem
{
	protected PlayerObject player;

	public BanditHead() : base(350, -1, TextManager.getTextManager().GetText("InvItemName_BanditHead"), "textures/vampire", InventoryItemType.Physical | InventoryItemType.Usable)
	{
		this.SetAllSpriteNumbers(14350);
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
