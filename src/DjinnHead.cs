/// <summary>
/// A monster-head trophy whose sprite gets a hueShift of 0.375. Its add, remove and use overrides
/// simply defer to MonsterHeadItem.
/// </summary>
public class DjinnHead : MonsterHeadItem
{
	protected PlayerObject player;

	public DjinnHead() : base(350, -1, TextManager.getTextManager().GetText("InvItemName_DjinnHead"), "textures/vampire", InventoryItemType.Physical | InventoryItemType.Usable)
	{
		this.SetAllSpriteNumbers(17414);
		this.hueShift = 0.375f;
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
