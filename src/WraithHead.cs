/// <summary>
/// A monster-head trophy that sets only its localized name and sprite number.
/// </summary>
public class WraithHead : MonsterHeadItem
{
	public WraithHead() : base(350, -1, TextManager.getTextManager().GetText("InvItemName_WraithHead"), "textures/vampire", InventoryItemType.Physical | InventoryItemType.Usable)
	{
		this.SetAllSpriteNumbers(15366);
	}
}
