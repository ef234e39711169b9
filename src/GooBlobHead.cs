/// <summary>
/// A monster-head trophy that only sets its own name and sprite number.
/// </summary>
public class GooBlobHead : MonsterHeadItem
{
	public GooBlobHead() : base(350, -1, TextManager.getTextManager().GetText("InvItemName_GooBlobHead"), "textures/vampire", InventoryItemType.Physical | InventoryItemType.Usable)
	{
		this.SetAllSpriteNumbers(15361);
	}
}
